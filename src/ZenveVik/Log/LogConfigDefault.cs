/*
 * Fallback log configuration that registers no tags and keeps logging switched on.
 */
using UnityEngine;

namespace ZenveVik.Log
{
    public class LogConfigDefault : LogConfig
    {
        protected override void SetupTags()
        {
        }


        protected override bool ActiveLogs()
        {
            return true;
        }
    }
}
