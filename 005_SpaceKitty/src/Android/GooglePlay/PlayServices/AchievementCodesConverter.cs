/*
 * Maps the game's own achievement keys to the identifier strings that Google Play Games uses for
 * achievements. Callers can test a key with ContainsCode before converting it, or call Convert
 * directly and handle a null result.
 */
using System.Collections.Generic;

namespace SpaceKitty.Android.GooglePlay.PlayServices
{
    public static class AchievementCodesConverter
    {
        /// <summary>
        /// Keys are case-sensitive because the dictionary uses the default string comparer, so
        /// "tenDeath" matches but "TenDeath" does not.
        /// </summary>
        private static readonly Dictionary<string, string> Codes = new Dictionary<string, string>()
        {
            { "tutorialCompleted", "CgkI5d7w4KUCEAIQAQ"},
            { "firstDeathOnSpike", "CgkI5d7w4KUCEAIQAg"},
            { "tenDeath", "CgkI5d7w4KUCEAIQBg"},
            { "10moew", "CgkI5d7w4KUCEAIQBA"},
            { "firstBlock", "CgkI5d7w4KUCEAIQBQ"},
            { "fullFirstBlock", "CgkI5d7w4KUCEAIQBw"},
            { "100aliens", "CgkI5d7w4KUCEAIQCA"},
            { "fullSecondBlock", "CgkI5d7w4KUCEAIQCQ"},
            { "100Switched", "CgkI5d7w4KUCEAIQCg"},
            { "fullThirdBlock", "CgkI5d7w4KUCEAIQCw"},
            { "100DestroyedObjects", "CgkI5d7w4KUCEAIQDA"},
            { "fullFourthBlock", "CgkI5d7w4KUCEAIQDQ"},
            { "fiftiethPortal", "CgkI5d7w4KUCEAIQDg"},
            { "lastLevelCompleted", "CgkI5d7w4KUCEAIQDw"},
            { "300aliens", "CgkI5d7w4KUCEAIQEA"},
            { "1000Switched", "CgkI5d7w4KUCEAIQEQ"},
            { "1000DestroyedObjects", "CgkI5d7w4KUCEAIQEg"},
        };

        public static bool ContainsCode(string code)
        {
            return Codes.ContainsKey(code);
        }

        /// <summary>
        /// An unknown key returns null rather than throwing, but a null key makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public static string Convert(string code)
        {
            if (!Codes.ContainsKey(code))
            {
                return null;
            }
            return Codes[code];
        }
    }
}
