namespace SpaceKitty.Android.Ads
{
    /// <summary>
    /// Banner ads. Initialize must be called when the Activity is created, before ShowBanner or
    /// HideBanner.
    /// </summary>
    public interface IBannerAdManager
    {
        /// <summary>
        /// Инициализация объекта, отвечающего за баннер
        /// <code>Должен быть вызван в Activity при создании</code>
        /// </summary>
        void Initialize();

        /// <summary>
        /// Вызывает показ баннера, веначале необходимо вызвать Initialize()
        /// </summary>
        void ShowBanner();

        /// <summary>
        /// Вызывает скрытие баннера, веначале необходимо вызвать Initialize()
        /// </summary>
        void HideBanner();
    }
}
