/*
 * Holds the in-app purchase product identifiers as compile-time string constants: four coin packs,
 * ad removal, access to chapters 2 to 6, level unlocks for chapters 1 to 6, and one all-chapters
 * unlock. Because they are const, each value is copied into calling code when it is compiled, so
 * changing one means rebuilding every caller.
 */
namespace SpaceKitty.Android.InAppPurchase
{
    /// <summary>
    /// Содержит имена для внутриигровых покупок
    /// </summary>
    public static class InAppNames
    {
        public const string BuyCoins210 = "coins210";
        public const string BuyCoins390 = "coins390";
        public const string BuyCoins770 = "coins770";
        public const string BuyCoins2000 = "coins1500";
        public const string RemoveAds = "noadv";
        public const string AccessChapter2 = "chapter2";
        public const string AccessChapter3 = "chapter3";
        public const string AccessChapter4 = "chapter4";
        public const string AccessChapter5 = "chapter5";
        public const string AccessChapter6 = "chapter6";

        public const string UnlockChapter1Levels = "chapter1levels";
        public const string UnlockChapter2Levels = "chapter2levels";
        public const string UnlockChapter3Levels = "chapter3levels";
        public const string UnlockChapter4Levels = "chapter4levels";
        public const string UnlockChapter5Levels = "chapter5levels";
        public const string UnlockChapter6Levels = "chapter6levels";

        public const string UnlockAllChapters = "allUnlocked";
    }
}
