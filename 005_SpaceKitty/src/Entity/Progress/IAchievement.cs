using SpaceKitty.Engine.Graphics;
using System;

namespace SpaceKitty.Entity.Progress
{
    /// <summary>
    /// An achievement with its code, display text and icon.
    /// </summary>
    public interface IAchievement
    {
        /// <summary>
        /// Код достижения
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Название
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Описание достижения
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Позиция иконки на спрайт-листе иконок достижений
        /// </summary>
        FramePosition IconPosition { get; }

        /// <summary>
        /// Описание достижения при открывании
        /// </summary>
        /// <returns>Описание достижения или пустая строка</returns>
        string TestUnlock();
    }
}
