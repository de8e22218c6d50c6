#pragma warning disable 0219 // Disables warning on a variable assigned but not used

using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Serialization;

namespace AmplifyBloom
{
    /// <summary>
    /// Serialised values are stored by index; append rather than reorder.
    /// </summary>
    public enum LogType
    {
        Normal,
        Warning,
        Error
    }
} // namespace
