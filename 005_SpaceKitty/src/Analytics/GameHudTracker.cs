/*
 * Sends analytics events as form-encoded HTTP POST requests, one request per event. Of the tracker
 * methods, only TrackNavigation and TrackSession produce events; the rest return at once, and
 * Upload does nothing. PostEvent merges fixed fields (key, event name, device id, the current
 * session id and two timestamps) with the event's own parameters and encodes them. It then starts
 * an asynchronous request: HttpRequestCallback writes the body and requests the response, and
 * GetResponseCallback reads the response and discards it. Every network step catches and discards
 * its exceptions, so a failed post is lost without notice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using SpaceKitty.Engine;
using SpaceKitty.Entity.Progress;

namespace SpaceKitty.Analytics
{
    internal class GameHudTracker : IAnalyticsTracker
    {
        public const string AppKey = "YOUR_GAMEHUD_API_KEY";
        /// <summary>
        /// All events go to this one endpoint; the kind of event is carried in the gh_name form
        /// field.
        /// </summary>
        public const string APIUrl = "http://www.mygamehud.com/api/v2/events";

        /// <summary>
        /// Empty until OpenSession runs and again after CloseSession. It is sent exactly as it is,
        /// so events posted outside a session carry an empty identifier.
        /// </summary>
        private string _sessionGuid;
        private static IAnalyticsTracker _instance;

        private string _eventName;
        private string _data;

        private GameHudTracker()
        {
            _sessionGuid = String.Empty;
        }

        public static IAnalyticsTracker Instance 
        { 
            get { return _instance ?? (_instance = new GameHudTracker()); }
        }

        public void OpenSession()
        {
            // A new GUID string for each session, so events from different sessions can be told
            // apart.
            this._sessionGuid = Guid.NewGuid().ToString();
        }

        public void CloseSession()
        {
            this._sessionGuid = String.Empty;
        }

        public void Upload()
        {
            //Not required for GameHud, events are posted automatically
        }

        public void TrackNavigation(string screen)
        {
            var dict = new Dictionary<string, string>
            {
                {"Screen", screen}
            };

            // Every screen change is posted under the single event name "Menu"; which screen it
            // was goes in the Screen parameter.
            this.PostEvent("Menu", dict);
        }

        public void TrackInAppPurchaseGame(string lastLevelNumber)
        {
            return;
        }

        public void TrackInAppPurchaseChapter(int chapterNumber, bool isUnlockLevels, string lastLevelNumber)
        {
            return;
        }

        public void TrackLevelRestart(Level level, bool manual)
        {
            return;
        }

        public void TrackLevelDeath(Level level, bool falling)
        {
            return;
        }

        public void TrackLevelTime(Level level, TimeSpan time)
        {
            return;
        }

        public void TrackSession(TimeSpan menuTime, TimeSpan gameTime, int completedLevels)
        {
            // All three times are approximated by AnalyticsHelper before they are sent. The total
            // is approximated from the raw sum, not built from the other two approximated strings.
            var menuTimeApproximated = AnalyticsHelper.GetApproximateTime(menuTime);
            var gameTimeApproximated = AnalyticsHelper.GetApproximateTime(gameTime);
            var totalTimeApproximated = AnalyticsHelper.GetApproximateTime(menuTime + gameTime);
                        
            // Only the menu and game approximations are checked here. If either is null or empty,
            // the whole session event is skipped, while an empty total is sent as it is.
            if (String.IsNullOrEmpty(menuTimeApproximated) ||
                String.IsNullOrEmpty(gameTimeApproximated))
                return;

            var dict = new Dictionary<string, string>
            {
                { "MenuTime", menuTimeApproximated },
                { "GameTime", gameTimeApproximated },
                { "TotalTime", totalTimeApproximated },
                { "CompletedLevels", completedLevels.ToString() }
            };

            this.PostEvent("GameSession", dict);
        }

        public void TrackAchievement(IAchievement achievement, Level level, TimeSpan time)
        {
            return;
        }

        public void TrackDestroyedBlock()
        {
            return;
        }

        public void TrackChangedGravitation()
        {
            return;
        }

        public void TrackCollectedAlien()
        {
            return;
        }

        public void TrackVideo(bool forceEnd)
        {
            return;
        }

        public void TrackBadgeSharing(string achievementTitle)
        {
            return;
        }

        public void TrackUseSuperskill(int chapterNumber, int levelNumber)
        {
            return;
        }

        public void TrackBuyCoins(int count)
        {
            return;
        }

        public void TrackBuySuperskill(int count)
        {
            return;
        }

        public void TrackBuyHeart(int count)
        {
            return;
        }

        public void TrackBuyMaxHeart(int count)
        {
            return;
        }

        public void TrackEndHeart(int chapterNumber, int levelNumber)
        {
            return;
        }


        public void TrackBuyAntiAds(bool withOtherBuy)
        {
            return;
        }


        public void TrackClickBuyFull()
        {
            return;
        }

        #region private

        /// <summary>
        /// Builds the form body on the calling thread and only starts the request; it returns
        /// before anything is sent, and the callbacks finish the work later.
        /// </summary>
        private void PostEvent(string eventName, Dictionary<string, string> customParams = null)
        {
            this._eventName = eventName;

            // Both timestamps come from the local clock at the moment of posting, in round-trip
            // ("O") format, so the recorded and submitted values are practically the same.
            var dict = new Dictionary<string, string>
            {
                { "gh_api_key", GameHudTracker.AppKey },
                { "gh_name", eventName },
                { "gh_device_identifier", AnalyticsHelper.GUID },
                { "gh_session_identifier", this._sessionGuid },
                { "gh_submitted_at", DateTime.Now.ToString("O") },
                { "gh_recorded_at", DateTime.Now.ToString("O") }
            };

            if (customParams != null)
            {
                foreach (var item in customParams)
                {
                    // Dictionary.Add throws if a custom key repeats one of the six fixed keys.
                    // This happens before the try block, so that exception reaches the caller.
                    dict.Add(item.Key, item.Value);
                }
            }

            this._data = String.Empty;
            foreach (var item in dict)
            {
                // Keys and values are percent-escaped, and a null value is sent as an empty
                // string. For example, Screen with the value "Main Menu" becomes
                // Screen=Main%20Menu&.
                this._data += String.Format("{0}={1}&", Uri.EscapeDataString(item.Key), Uri.EscapeDataString(item.Value ?? String.Empty));
            }
            // Removes the trailing '&'. The dictionary always has at least the six fixed entries,
            // so the string is never empty at this point.
            this._data = this._data.Remove(this._data.Length - 1, 1);
            var data = this._data;

            try
            {
                // The request object travels as AsyncState through both callbacks, paired with the
                // body for the first one. The body is written only once the request stream is available.
                var request = (HttpWebRequest)WebRequest.Create(APIUrl);

                request.Method = WebRequestMethods.Http.Post;
                request.ContentType = "application/x-www-form-urlencoded";

                // Only the request stream is requested at this point; the response is requested
                // later, in HttpRequestCallback.
                request.BeginGetRequestStream(HttpRequestCallback, new KeyValuePair<HttpWebRequest, string>(request, data));
            }
            catch (Exception)
            {
                //ignored
            }
        }

        private void HttpRequestCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                var state = (KeyValuePair<HttpWebRequest, string>)asynchronousResult.AsyncState;
                var request = state.Key;

                // The body is the form string built for this event, encoded as UTF-8.
                var byteArray = Encoding.UTF8.GetBytes(state.Value);

                // The stream is written and disposed before BeginGetResponse runs, so the whole
                // body is sent before the response is requested.
                using (var postStream = request.EndGetRequestStream(asynchronousResult))
                {
                    postStream.Write(byteArray, 0, byteArray.Length);
                }

                this._data = null;

                // This time the request alone is the async state, because GetResponseCallback
                // needs nothing but the request to end the call.
                request.BeginGetResponse(GetResponseCallback, request);
            }
            catch (Exception)
            {
                //ignored
            }
        }

        private void GetResponseCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                var request = (HttpWebRequest)asynchronousResult.AsyncState;

                using (var response = (HttpWebResponse)request.EndGetResponse(asynchronousResult))
                using (var streamResponse = response.GetResponseStream())
                using (var streamReader = new StreamReader(streamResponse))
                {
                    // The response body is read to the end and thrown away; neither the status nor
                    // the content is checked.
                    streamReader.ReadToEnd();
                    this._eventName = null;
                }
            }
            catch (Exception)
            {
                //ignored
            }
        }

        #endregion
    }
}
