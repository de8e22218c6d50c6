// Stand-in for Unity's UnityEngine.Analytics (not the engine): events are accepted and recorded nowhere.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok = 0, NotInitialized = 1, AnalyticsDisabled = 2, TooManyItems = 3, SizeLimitReached = 4, TooManyRequests = 5, InvalidData = 6, UnsupportedPlatform = 7 }

    public static class AnalyticsEvent
    {
        /// <summary>
        /// Every event method here returns AnalyticsDisabled and sends nothing, unlike Unity's
        /// AnalyticsEvent, which submits the event and returns the real result.
        /// </summary>
        static AnalyticsResult Drop() => AnalyticsResult.AnalyticsDisabled;
        public static AnalyticsResult GameStart(IDictionary<string, object> eventData = null) => Drop();
        public static AnalyticsResult GameOver(string name = null, IDictionary<string, object> eventData = null) => Drop();
        public static AnalyticsResult LevelStart(string name, IDictionary<string, object> eventData = null) => Drop();
        public static AnalyticsResult LevelComplete(string name, IDictionary<string, object> eventData = null) => Drop();
        public static AnalyticsResult LevelFail(string name, IDictionary<string, object> eventData = null) => Drop();
        public static AnalyticsResult TutorialSkip(string tutorialId = null, IDictionary<string, object> eventData = null) => Drop();
        public static AnalyticsResult CutsceneSkip(string name, IDictionary<string, object> eventData = null) => Drop();
    }
}
