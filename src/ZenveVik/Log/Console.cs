/*
 * Captures Unity log messages into a short in-memory list and an append-only text file, and shows
 * the newest entries in an IMGUI window toggled by a key. Awake chooses the log directory for the
 * platform and recreates the file. Once EnableLog subscribes it in DEBUG_BUILD builds, HandleLog
 * adds each message to both the list and the file. Other code can register named text producers,
 * and LogToFiles writes their output to files and yields the Unity log path and each written path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;


namespace ZenveVik.Log
{
    public class Console : MonoBehaviour
    {
        /// <summary>
        /// One captured entry. ToString adds the stack trace for every type except plain
        /// LogType.Log, so warnings, errors, asserts and exceptions keep their trace in the file.
        /// </summary>
        private struct Log
        {
            public string message;
            public string stackTrace;
            public LogType type;


            public override string ToString()
            {
                var log = message;


                if (type != LogType.Log)
                {
                    log += "\n" + stackTrace + "\n";
                }
                return log;
            }
        }

        private static string logDirectoryPath;
        private static string logFilePath;
        /// <summary>
        /// Named producers whose returned text LogToFiles writes to &lt;name&gt;.txt in the log
        /// directory. The dictionary is static, so it is shared by all Console instances.
        /// </summary>
        private static Dictionary<string, Func<string>> commands = new Dictionary<string, Func<string>>();
        /// <summary>
        /// Rolling buffer shown in the window. HandleLog trims it so it holds at most 49 entries
        /// after each call.
        /// </summary>
        private static List<Log> logs = new List<Log>();


        [SerializeField]
        private KeyCode toggleKey = KeyCode.BackQuote;
        private Vector2 scrollPosition;
        private bool show;
        /// <summary>
        /// Reused scratch value. Log is a struct, so logs.Add stores a copy, and overwriting this
        /// field later leaves earlier entries unchanged.
        /// </summary>
        private Log currentLog;

        private const int margin = 10;

        /// <summary>
        /// The window spans the screen width minus a 10-pixel margin on each side and is 300 pixels
        /// tall. Screen.width is read when the component is created.
        /// </summary>
        Rect windowRect = new Rect(margin, margin, Screen.width - (margin * 2), 300);
        Rect titleBarRect = new Rect(0, 0, 10000, 20);
        GUIContent clearLabel = new GUIContent("Clear", "Clear the contents of the console.");


        /// <summary>
        /// Registering an existing name replaces the old producer instead of letting Dictionary.Add
        /// throw.
        /// </summary>
        public static void AddCommand(string name, Func<string> command)
        {
            if (commands.ContainsKey(name))
            {
                RemoveCommand(name);
            }
            commands.Add(name, command);
        }


        public static void RemoveCommand(string name)
        {
            commands.Remove(name);
        }


        private void Awake()
        {
            // Player builds on macOS and Windows log relative to Application.dataPath, going up
            // two directories and one directory respectively. Other platforms use
            // persistentDataPath. Every platform writes into a Logs subfolder.
            logDirectoryPath = Application.persistentDataPath;

            if (Application.platform == RuntimePlatform.OSXPlayer)
            {
                logDirectoryPath = Application.dataPath;
                logDirectoryPath += "/../../";
            }
            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                logDirectoryPath = Application.dataPath;
                logDirectoryPath += "/../";
            }

            logDirectoryPath += "/Logs/";

            try
            {
                if (!Directory.Exists(logDirectoryPath))
                {
                    Directory.CreateDirectory(logDirectoryPath);
                }

                // The old file is deleted and recreated so each run starts with only its own path
                // on the first line. If an exception occurs before this assignment, logFilePath
                // stays null and HandleLog skips file writes.
                logFilePath = logDirectoryPath + "Unity-Logs.txt";

                if (File.Exists(logFilePath))
                {
                    File.Delete(logFilePath);
                }

                using (File.Create(logFilePath)) { }

                using (StreamWriter sw = new StreamWriter(logFilePath, true))
                {
                    sw.WriteLine("Log file path: " + logFilePath);
                }
            }
            catch (Exception e) { }
        }


        void OnEnable()
        {
        }


        void OnDisable()
        {
        }


        /// <summary>
        /// Conditional means calls to this are compiled only when DEBUG_BUILD is defined. It hooks
        /// HandleLog into Unity's log callback.
        /// </summary>
        [Conditional("DEBUG_BUILD")]
        void EnableLog()
        {
            Application.logMessageReceived += HandleLog;
        }


        [Conditional("DEBUG_BUILD")]
        void DisableLog()
        {
            Application.logMessageReceived -= HandleLog;
        }


        void Update()
        {
            if (Input.GetKeyDown(toggleKey))
            {
                show = !show;
            }
        }


        void OnGUI()
        {
            if (!show)
            {
                return;
            }

            windowRect = GUILayout.Window(123456, windowRect, ConsoleWindow, "Console");
        }


        // Logging window's GUI
        void ConsoleWindow(int windowId)
        {
            // The scroll position is kept in a field so it persists between OnGUI calls.
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);

            string logs = string.Empty;

            // The loop bound reuses margin (10), so at most the ten newest entries appear, newest
            // first. With 3 entries, i runs 0 to 2 and the loop breaks at i = 3, where the index
            // would be -1.
            for (int i = 0; i < margin; i++)
            {
                if (Console.logs.Count - 1 - i < 0)
                    break;

                Log log = Console.logs[Console.logs.Count - 1 - i];

                logs += log.message + "\n";

                if (log.type != LogType.Log)
                {
                    logs += log.stackTrace + "\n";
                }
            }

            GUILayout.TextField(logs);

            GUILayout.EndScrollView();
            GUI.contentColor = Color.white;

            GUILayout.BeginHorizontal();
            if (GUILayout.Button(clearLabel))
            {
                Console.logs.Clear();
            }
            GUILayout.EndHorizontal();

            // Dragging is limited to the 20-pixel strip at the top of the window.
            GUI.DragWindow(titleBarRect);
        }


        // Log to file
        public static IEnumerable<string> LogToFiles()
        {
            // This is a lazy iterator, so command files are written only as the caller enumerates.
            // The Unity log path comes first, but only if Awake set it.
            var unityPath = UnityLogToFile();
            if (!string.IsNullOrEmpty(unityPath))
            {
                yield return unityPath;
            }

            foreach (var kv in commands)
            {
                var path = CommandsToFile(kv.Key, kv.Value);

                if (!string.IsNullOrEmpty(path))
                {
                    yield return path;
                }
            }
        }


        static string UnityLogToFile()
        {
            if (string.IsNullOrEmpty(logFilePath))
            {
                return null;
            }

            return logFilePath;
        }


        static string CommandsToFile(string name, Func<string> command)
        {
            // A null command or empty output writes no file and returns null. Otherwise any
            // existing file of that name is replaced. A write failure is reported through
            // Debug.Log and returns null.
            if (command == null)
                return null;

            var text = command();

            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            try
            {
                var file = logDirectoryPath + name + ".txt";

                if (File.Exists(file))
                {
                    File.Delete(file);
                }

                File.WriteAllText(file, text);

                UnityEngine.Debug.Log("Logging succeeded " + file);

                return file;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log("Logging failed " + e.Message);
                return null;
            }
        }


        // Capturing logs
        void HandleLog(string message, string stackTrace, LogType type)
        {
            currentLog.message = message;
            currentLog.stackTrace = stackTrace;
            currentLog.type = type;

            // The list is trimmed after the add: when the count reaches 50 the oldest entry is
            // dropped, leaving 49. The file keeps every message.
            logs.Add(currentLog);


            try
            {
                if (!string.IsNullOrEmpty(logFilePath))
                {
                    using (StreamWriter sw = new StreamWriter(logFilePath, true))
                    {
                        sw.WriteLine(currentLog.ToString());
                    }
                }
            }
            catch (Exception e) { }


            if (logs.Count == 50)
            {
                logs.RemoveAt(0);
            }
        }
    }
}
