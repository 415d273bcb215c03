namespace SpaceKitty.Objects
{
    /// <summary>
    /// Implemented by objects that can act as a collectible key.
    /// </summary>
    interface IKey
    {
        /// <summary>
        /// Этот объект - предмет
        /// </summary>
        bool IsGet { get; }
    }
}
