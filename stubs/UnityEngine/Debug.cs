// Stand-in for Unity's UnityEngine.Debug / ILogger / LogType / Application.logMessageReceived feed (not the engine): prints to the console.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public interface ILogger
    {
        bool logEnabled { get; set; }
        LogType filterLogType { get; set; }
        ILogHandler logHandler { get; set; }
        bool IsLogTypeAllowed(LogType logType);
        void Log(LogType logType, object message);
        void Log(LogType logType, object message, Object context);
        void Log(LogType logType, string tag, object message);
        void Log(LogType logType, string tag, object message, Object context);
        void Log(object message);
        void Log(string tag, object message, Object context);
        void LogWarning(string tag, object message, Object context);
        void LogError(string tag, object message, Object context);
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
        void Log(string tag, object message);
        void LogWarning(string tag, object message);
        void LogError(string tag, object message);
        void LogException(Exception exception);
        void LogFormat(LogType logType, string format, params object[] args);
    }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public class Logger : ILogger
    {
        public Logger() { }
        public Logger(ILogHandler logHandler) { this.logHandler = logHandler; }
        public ILogHandler logHandler { get; set; }
        public bool IsLogTypeAllowed(LogType logType) => Pass(logType);
        public void Log(LogType logType, object message, Object context) => Log(logType, message);
        public void Log(LogType logType, string tag, object message) => Log(logType, tag + ": " + message);
        public void Log(LogType logType, string tag, object message, Object context) => Log(logType, tag + ": " + message);
        public void Log(string tag, object message, Object context) => Log(tag, message);
        public void LogWarning(string tag, object message, Object context) => LogWarning(tag, message);
        public void LogError(string tag, object message, Object context) => LogError(tag, message);
        public void LogFormat(LogType logType, Object context, string format, params object[] args) => LogFormat(logType, format, args);
        public void LogException(Exception exception, Object context) => LogException(exception);
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;
        bool Pass(LogType t) => logEnabled && (t == LogType.Exception || t <= filterLogType);
        public void Log(LogType logType, object message)
        {
            if (!Pass(logType)) return;
            if (logHandler != null) logHandler.LogFormat(logType, null, "{0}", message);
            else Debug.Write(logType, message?.ToString() ?? "Null", null);
        }
        public void Log(object message) => Log(LogType.Log, message);
        public void Log(string tag, object message) => Log(LogType.Log, tag + ": " + message);
        public void LogWarning(string tag, object message) => Log(LogType.Warning, tag + ": " + message);
        public void LogError(string tag, object message) => Log(LogType.Error, tag + ": " + message);
        public void LogException(Exception exception)
        {
            if (!logEnabled) return;
            if (logHandler != null) logHandler.LogException(exception, null);
            else Debug.Write(LogType.Exception, exception.ToString(), exception.StackTrace);
        }
        public void LogFormat(LogType logType, string format, params object[] args) => Log(logType, string.Format(format, args));
    }

    public static class Debug
    {
        public static ILogger unityLogger { get; } = new Logger();
        public static bool isDebugBuild => false;
        public static bool developerConsoleVisible { get; set; }

        internal static void Write(LogType type, string message, string stack)
        {
            var prefix = type == LogType.Log ? "" : "[" + type + "] ";
            if (type == LogType.Log) Console.Out.WriteLine(prefix + message); else Console.Error.WriteLine(prefix + message);
            Application.RaiseLog(message, stack ?? "", type);
        }
        static string S(object m) => m?.ToString() ?? "Null";
        static bool On => unityLogger.logEnabled;
        public static void Log(object message) { if (On) Write(LogType.Log, S(message), null); }
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogFormat(Object context, string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) { if (On) Write(LogType.Warning, S(message), null); }
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogWarningFormat(Object context, string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) { if (On) Write(LogType.Error, S(message), null); }
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogErrorFormat(Object context, string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception) => unityLogger.LogException(exception);
        public static void LogException(Exception exception, Object context) => LogException(exception);
        public static void LogAssertion(object message) { if (On) Write(LogType.Assert, S(message), null); }
        public static void Assert(bool condition) { if (!condition) LogAssertion("Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) LogAssertion(message); }
        public static void Assert(bool condition, object message, Object context) { if (!condition) LogAssertion(message); }
        public static void Assert(bool condition, Object context) { if (!condition) LogAssertion("Assertion failed"); }
        public static void AssertFormat(bool condition, string format, params object[] args) { if (!condition) LogAssertion(string.Format(format, args)); }
        public static void Break() { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest) { }
        public static void ClearDeveloperConsole() { }
    }
}
