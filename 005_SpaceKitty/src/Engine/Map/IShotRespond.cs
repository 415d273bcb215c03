using Microsoft.Xna.Framework;
using SpaceKitty.Objects.Weapon;

namespace SpaceKitty.Engine.Map
{
    /// <summary>
    /// Implemented by map objects that a bullet can hit at a given pixel position.
    /// </summary>
    interface IShotRespond
    {
        /// <summary>
        /// Выстрел в данную точку в пикселях
        /// </summary>
        /// <param name="bullet">Пуля</param>
        /// <param name="collision">В этих пикселях</param>
        /// <returns>true - пуля взаимодействует с данным объектом</returns>
        bool ShotInPixel(Bullet bullet, Vector2 collision);
    }
}
