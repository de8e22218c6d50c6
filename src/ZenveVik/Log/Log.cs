/*
 * Static logging front end whose public methods are Conditional on DEBUG_BUILD, so calls to them
 * disappear from builds without that symbol. Initialize installs an ILogConfig and sets its
 * logger's enabled flag from the config. Write drops any message whose tag is neither DEFAULT nor
 * in the config's available tags, then passes the rest to the config's logger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace ZenveVik.Log
{
    public class Log
    {
        /// <summary>
        /// Used until Initialize replaces it, so Write has a config even without setup.
        /// </summary>
        private static ILogConfig config = new LogConfigDefault();


        public static void Initialize(ILogConfig config)
        {
            // A null config throws before the assignment, so the current config is kept.
            if (config == null)
            {
                throw new Exception("[Log] There is no config");
            }

            Log.config = config;
            config.GetLogger().logEnabled = config.ActiveLog();
        }

        [Conditional("DEBUG_BUILD")]
        public static void Info(object message, string tag = LogTag.DEFAULT)
        {
            var enumerable = message as IEnumerable;
            if (enumerable != null && !(message is string))
            {
                foreach (object o in enumerable)
                {
                }
            }
        }


        [Conditional("DEBUG_BUILD")]
        public static void Warning(object message, string tag = LogTag.DEFAULT)
        {
        }


        [Conditional("DEBUG_BUILD")]
        public static void Error(object message, string tag = LogTag.DEFAULT)
        {
        }


        [Conditional("DEBUG_BUILD")]
        public static void Exception(object message, string tag = LogTag.DEFAULT)
        {
        }


        [Conditional("DEBUG_BUILD")]
        static void Write(LogType type, string tag, object message)
        {
            if (tag != LogTag.DEFAULT)
            {
                if (!config.GetAvailableTags().Contains(tag))
                {
                    return;
                }
            }

            config.GetLogger().Log(type, tag, message, null);
        }
    }
}
