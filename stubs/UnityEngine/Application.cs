// Stand-in for Unity's UnityEngine.Application / RuntimePlatform / SystemLanguage (not the engine): paths under the user's home, Quit only records the request.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16,
        WebGLPlayer = 17, PS4 = 25, XboxOne = 27, Switch = 32
    }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German,
        Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian,
        SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
        Hungarian = Hugarian
    }

    public static class Application
    {
        internal static bool s_QuitRequested;
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        public static event Func<bool> wantsToQuit;
        internal static void RaiseLog(string m, string s, LogType t)
        {
            logMessageReceived?.Invoke(m, s, t);
            logMessageReceivedThreaded?.Invoke(m, s, t);
        }

        static string s_Persistent;
        internal static void ResetPaths() { s_Persistent = null; }
        public static string persistentDataPath
        {
            get
            {
                if (s_Persistent != null) return s_Persistent;
                var env = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                // Unlike Unity, which builds this path from the company and product names, the
                // stub reads UNITY_PERSISTENT_DATA_PATH or uses a fixed folder under the user's
                // home, caching it until ResetPaths.
                var p = !string.IsNullOrEmpty(env) ? env : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "unity-standin");
                Directory.CreateDirectory(p);
                return s_Persistent = p;
            }
        }
        public static string dataPath => Path.Combine(AppContext.BaseDirectory, "Data");
        /// <summary>
        /// These are fixed values here; Unity gives true for isEditor inside the editor and false
        /// for isPlaying there outside play mode.
        /// </summary>
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static RuntimePlatform platform =>
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage
        {
            get
            {
                var c = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                switch (c)
                {
                    case "fr": return SystemLanguage.French; case "de": return SystemLanguage.German; case "es": return SystemLanguage.Spanish;
                    case "ru": return SystemLanguage.Russian; case "zh": return SystemLanguage.ChineseSimplified; case "it": return SystemLanguage.Italian;
                    case "ja": return SystemLanguage.Japanese; case "ko": return SystemLanguage.Korean; case "pl": return SystemLanguage.Polish;
                    // Only these ten codes are mapped and any other language gives English, where
                    // Unity would report the actual language, such as Dutch.
                    case "pt": return SystemLanguage.Portuguese; default: return SystemLanguage.English;
                }
            }
        }
        public static void Quit() => Quit(0);
        /// <summary>
        /// The exit code is ignored and the process keeps running; unlike Unity, which closes the
        /// player, only the request is recorded.
        /// </summary>
        public static void Quit(int exitCode)
        {
            if (wantsToQuit != null) foreach (Func<bool> f in wantsToQuit.GetInvocationList()) if (!f()) return;
            s_QuitRequested = true;
            quitting?.Invoke();
        }
    }
}
