namespace SpaceKitty.Objects.UI
{
    /// <summary>
    /// Направление анимации
    /// </summary>
    public enum AnimationDirection
    {
        /// <summary>
        /// Direction in which a UI element moves during its animation.
        /// </summary>
        Up,
        Down,
        Left,
        Right
    }
}
