namespace SpaceKitty.Objects.Tile
{
    /// <summary>
    /// Тип компонента двери
    /// </summary>
    public enum DoorPartType
    {
        /// <summary>
        /// Левая створка двери
        /// </summary>
        Left,

        /// <summary>
        /// Правая створка двери
        /// </summary>
        Right
    }
}
