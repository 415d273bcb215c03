using System;

namespace SpaceKitty.Android.Ads
{
    /// <summary>
    /// Интерфейс для управления полноэкранной рекламы
    /// <para>Порядок использования: 1. Вызов Initialize при создании Activity</para>
    /// <para>2. Периодический вызов ShowFullscreenAdv для отображения полноэкранной рекламы</para>
    /// </summary>
    public interface IFullscreenAdManager
    {
        /// <summary>
        /// Инициализация объекта, отвечающего за полноэкранную рекламу
        /// <code>Должен быть вызван в Activity при создании</code>
        /// </summary>
        void Initialize();

        /// <summary>
        /// Shows the fullscreen ad. Initialize must be called first, when the Activity is created.
        /// </summary>
        void ShowFullScreen();
        void CloseFullScreen();
        /// <summary>
        /// Lets callers skip showing an ad while one is already on screen.
        /// </summary>
        bool IsFullScreenOpened { get; }

        /// <summary>
        /// Событие закрытия полноэкранной рекламы
        /// </summary>
        event Action FullScreenClosed;
    }
}
