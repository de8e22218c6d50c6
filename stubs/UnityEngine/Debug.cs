// Stand-in for Unity's UnityEngine.Debug / ILogger / LogType / Application.logMessageReceived feed (not the engine): prints to the console.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public interface ILogger
    {
        bool logEnabled { get; set; }
        void Log(LogType logType, string tag, object message, Object context);
        void LogException(Exception exception);
    }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public class Logger : ILogger
    {
        public Logger() { }
        public ILogHandler logHandler { get; set; }
        public void Log(LogType logType, string tag, object message, Object context) => Log(logType, tag + ": " + message);
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;
        bool Pass(LogType t) => logEnabled && (t == LogType.Exception || t <= filterLogType);
        public void Log(LogType logType, object message)
        {
            if (!Pass(logType)) return;
            if (logHandler != null) logHandler.LogFormat(logType, null, "{0}", message);
            else Debug.Write(logType, message?.ToString() ?? "Null", null);
        }
        public void LogException(Exception exception)
        {
            if (!logEnabled) return;
            if (logHandler != null) logHandler.LogException(exception, null);
            else Debug.Write(LogType.Exception, exception.ToString(), exception.StackTrace);
        }
    }

    public static class Debug
    {
        public static ILogger unityLogger { get; } = new Logger();

        internal static void Write(LogType type, string message, string stack)
        {
            var prefix = type == LogType.Log ? "" : "[" + type + "] ";
            if (type == LogType.Log) Console.Out.WriteLine(prefix + message); else Console.Error.WriteLine(prefix + message);
            Application.RaiseLog(message, stack ?? "", type);
        }
        static string S(object m) => m?.ToString() ?? "Null";
        static bool On => unityLogger.logEnabled;
        /// <summary>
        /// These three calls check only logEnabled and bypass filterLogType and logHandler; in
        /// Unity they go through unityLogger, which applies both.
        /// </summary>
        public static void Log(object message) { if (On) Write(LogType.Log, S(message), null); }
        public static void LogWarning(object message) { if (On) Write(LogType.Warning, S(message), null); }
        public static void LogError(object message) { if (On) Write(LogType.Error, S(message), null); }
        public static void LogException(Exception exception)
        {
            StandIn.Host.Record(exception);
            unityLogger.LogException(exception);
        }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
    }
}
