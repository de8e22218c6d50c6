// Stand-in for Unity's UnityEngine.ScriptableObject (not the engine): data assets; CreateInstance calls Awake and OnEnable.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            if (type == null || type.IsAbstract || !typeof(ScriptableObject).IsAssignableFrom(type)) { Debug.LogError("Instance of " + type + " couldn't be created."); return null; }
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Runtime.AssetCreated(so);
            return so;
        }
    }
}
