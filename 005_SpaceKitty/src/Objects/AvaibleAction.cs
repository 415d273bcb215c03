using System;

namespace SpaceKitty.Objects
{
    /// <summary>
    /// Доступные игроку действия
    /// </summary>
    [Flags]
    public enum AvaibleAction
    {
        /// <summary>
        /// Без действия
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Сделать шаг влево
        /// </summary>
        StepLeft = 0x01,

        /// <summary>
        /// Сделать шаг вправо
        /// </summary>
        StepRight = 0x02,

        /// <summary>
        /// Стрелять
        /// </summary>
        Fire = 0x04,

        /// <summary>
        /// Переверунть уровень на лево
        /// </summary>
        FlipLeft = 0x08,

        /// <summary>
        /// Перевернуть уровень на право
        /// </summary>
        FlipRight = 0x10
    }
}
