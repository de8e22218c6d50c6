using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Log
{
    /// <summary>
    /// Base config: a subclass registers its tags in SetupTags and says in ActiveLogs whether
    /// logging is on; messages go to Unity's logger.
    /// </summary>
    public abstract class LogConfig : ILogConfig
    {
        private readonly HashSet<string> tags = new HashSet<string>();

        protected LogConfig()
        {
            SetupTags();
        }

        protected abstract void SetupTags();

        protected abstract bool ActiveLogs();

        protected void AddTag(string tag)
        {
            tags.Add(tag);
        }

        public ILogger GetLogger()
        {
            return Debug.unityLogger;
        }

        public HashSet<string> GetAvailableTags()
        {
            return tags;
        }

        public bool ActiveLog()
        {
            return ActiveLogs();
        }
    }
}
