namespace SpaceKitty.Engine.Map
{
    /// <summary>
    /// Плитка-ячейка на карте, содержащая параметры
    /// </summary>
    public interface ITile
    {
        /// <summary>
        /// Параметры плитки
        /// </summary>
        /// <returns>Параметры плитки</returns>
        TileParameters GetParameters();
    }
}
