/*
 * Logging settings: an ILogger, the set of available tags, and whether logging is active.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Log
{
    public interface ILogConfig
    {
        ILogger GetLogger();
        HashSet<string> GetAvailableTags();
        bool ActiveLog();
    }
}
