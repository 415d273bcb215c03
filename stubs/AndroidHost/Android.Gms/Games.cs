// Stand-in for Google Play games services (Android.Gms.Games): every call needs a connected client,
// and the stand-in's client never connects, so each one fails as it does on Android.
using System;
using Android.Content;
using Android.Gms.Common.Apis;

namespace Android.Gms.Games
{
    public static class GamesClass
    {
        public static readonly Api Api = new Api();

        public static readonly Scope ScopeGames = new Scope("https://www.googleapis.com/auth/games");

        public static readonly IAchievements Achievements = new AchievementsApi();

        public static void SignOut(IGoogleApiClient apiClient) { throw NotConnected(); }

        private static Exception NotConnected() { return new InvalidOperationException("GoogleApiClient is not connected yet."); }

        private sealed class AchievementsApi : IAchievements
        {
            public Intent GetAchievementsIntent(IGoogleApiClient apiClient) { throw NotConnected(); }

            public void Unlock(IGoogleApiClient apiClient, string id) { throw NotConnected(); }

            public void SetSteps(IGoogleApiClient apiClient, string id, int numSteps) { throw NotConnected(); }
        }
    }

    public interface IAchievements
    {
        Intent GetAchievementsIntent(IGoogleApiClient apiClient);
        void Unlock(IGoogleApiClient apiClient, string id);
        void SetSteps(IGoogleApiClient apiClient, string id, int numSteps);
    }
}
