/*
 * String constants naming log tags. DEFAULT bypasses tag filtering in Log.Write.
 */
using UnityEngine;


namespace ZenveVik.Log
{
    public class LogTag
    {
        public const string DEFAULT = "default";


        public const string INPUT = "Input";
    }
}
