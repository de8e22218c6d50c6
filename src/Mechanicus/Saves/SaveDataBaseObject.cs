/*
 * Two-way lookup between string guids and Unity objects, built from a serialized list of entries.
 * When playing, Awake stores the component in the static Instance and fills two dictionaries from
 * refObjects: one keyed by guid and one keyed by the object itself. The static Get, GetRef, Gets
 * and GetRefObjectsCount read through Instance, so an instance must have awakened before any of
 * them is called. GetLogDataBase turns the list and both dictionaries into text for diagnosis.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using JetBrains.Annotations;

namespace Mechanicus.Saves
{
    public class SaveDataBaseObject : MonoBehaviour
    {
        [SerializeField] private List<string> scriptableObjectsPath;

        /// <summary>
        /// Set by the most recent Awake. Only GetLogDataBase checks it for null; the other static
        /// accessors dereference it directly.
        /// </summary>
        private static SaveDataBaseObject Instance;

        /// <summary>
        /// Each entry becomes one row in both dictionaries, so every guid and every refObj must be
        /// unique across the list.
        /// </summary>
        [SerializeField]
        [Sirenix.OdinInspector.DrawWithUnity]
        private List<RefObject> refObjects = new List<RefObject>();

        /// <summary>
        /// Keyed by guid. It starts empty, and outside play mode it stays empty because Awake fills
        /// it only while playing.
        /// </summary>
        private Dictionary<string, UnityEngine.Object> assetDataBase = new Dictionary<string, UnityEngine.Object>();
        /// <summary>
        /// Keyed by the Unity object, with the whole entry as the value, so GetRef can return the
        /// guid together with path and type.
        /// </summary>
        private Dictionary<UnityEngine.Object, RefObject> assetDataBaseReversed = new Dictionary<UnityEngine.Object, RefObject>();

        private void Awake()
        {
            // Instance is assigned even in edit mode, but the dictionaries are rebuilt only while
            // playing.
            Instance = this;
            if(Application.isPlaying)
            {
                Refresh();
                // Fresh dictionaries drop any rows from an earlier build. Dictionary.Add throws on
                // a duplicate or null key, which stops the loop partway.
                this.assetDataBase = new Dictionary<string, UnityEngine.Object>();
                this.assetDataBaseReversed = new Dictionary<UnityEngine.Object, RefObject>();
                foreach (var obj in refObjects)
                {
                    this.assetDataBase.Add(obj.guid, obj.refObj);
                    this.assetDataBaseReversed.Add(obj.refObj, obj);
                }
            }
        }

        public static void LogDataBase()
        {
        }

        /// <summary>
        /// The only static entry point that tolerates a missing Instance; it returns a one-line
        /// message instead.
        /// </summary>
        public static string GetLogDataBase()
        {
            String content = string.Empty;

            if(Instance == null)
            {
                content += "SaveDataBaseObject Instance null\n";
                return content;
            }

            return Instance.InternalGetLogDataBase();
        }

        private string InternalGetLogDataBase()
        {
            String content = string.Empty;

            if(this.refObjects == null)
            {
                content += "SaveDataBaseObject Instance.refObjects null\n";
                return content;
            }

            content += "SaveDataBaseObject refObjects Count: " + this.refObjects.Count + " list:\n";
            foreach (var obj in this.refObjects)
            {
                // Null entries and entries with a null refObj are handled separately so that
                // GetHashCode is never called on null here.
                if(obj == null) {  content += "SaveDataBaseObject refObject null\n"; continue; }
                if(obj.refObj == null) { content += "Guid: " + obj.guid + " HashCode: null Object: " + obj.refObj + " Path: " + obj.path + "\n"; continue; }
                content += "Guid: " + obj.guid + " HashCode: " + obj.refObj.GetHashCode() + " Object: " + obj.refObj + " Path: " + obj.path + "\n";

            }
            content += "SaveDataBaseObject assetDataBase Count: " + assetDataBase.Count + " list:\n";
            foreach (var pair in this.assetDataBase)
            {
                if(pair.Value == null) { content += "Guid: " + pair.Key + " HashCode: null Object: " + pair.Value + "\n"; continue; }
                content += "Key Guid: " + pair.Key + " HashCode: " + pair.Value.GetHashCode() + " Object: " + pair.Value + "\n";
            }

            content += "SaveDataBaseObject assetDataBaseReversed Count: " + assetDataBaseReversed.Count + " list:\n";
            foreach(var pair in this.assetDataBaseReversed)
            {
                // Keys are UnityEngine.Object, whose == operator reports a destroyed object as
                // null even while it is still a key. In that case the entry's own fields are
                // printed instead.
                if(pair.Key == null && pair.Value == null) { content += "SaveDataBaseObject assetDataBaseReversed null\n"; continue; }
                if(pair.Key == null)
                {
                    if(pair.Value.refObj == null) { content += "Guid: " + pair.Value.guid + " HashCode: null Object: " + pair.Value.refObj + " Path: " + pair.Value.path + "\n"; continue; }
                    content += "Guid: " + pair.Value.guid + " HashCode: " + pair.Value.refObj.GetHashCode() + " Object: " + pair.Value.refObj + " Path: " + pair.Value.path + "\n";
                    continue;
                }
                if(pair.Value == null) { content += "HashCode: " + pair.Key.GetHashCode() + " Object: " + pair.Key + "\n"; continue; }
                content += "Key HashCode: " + pair.Key.GetHashCode() + " Key Object: " + pair.Key + "\nGuid: " + pair.Value.guid + " HashCode: " + pair.Value.refObj.GetHashCode() + " Object: " + pair.Value.refObj + " Path: " + pair.Value.path + "\n";
            }
            return content;
        }
        private void Refresh(bool preview = false)
        {
        }

        /// <summary>
        /// An unknown guid logs an error and returns null rather than throwing. A null guid makes
        /// TryGetValue throw.
        /// </summary>
        public static UnityEngine.Object Get(String guid)
        {
            UnityEngine.Object obj;
            if(!Instance.assetDataBase.TryGetValue(guid, out obj))
            {
                Debug.LogError(typeof(SaveDataBaseObject) + " needs an object with the guid " + guid);
                return null;
            }
            return obj;
        }

        /// <summary>
        /// Never returns null. An object with no row gets a new entry that has only type filled in,
        /// with guid and path left null.
        /// </summary>
        [NotNull]
        public static RefObject GetRef(UnityEngine.Object obj)
        {
            RefObject refObj;
            if(!Instance.assetDataBaseReversed.TryGetValue(obj, out refObj))
            {
                Debug.LogError(typeof(SaveDataBaseObject) + " needs a guid for the object " + obj + " " + obj.GetHashCode());
                return new RefObject() { type = obj.GetType().ToString() };
            }
            return refObj;
        }

        /// <summary>
        /// Lazily yields the values that are of type T. Because iteration is deferred, Instance is
        /// read when enumeration starts, not when the method is called.
        /// </summary>
        public static IEnumerable<T> Gets<T>() where T : ScriptableObject
        {
            foreach (var obj in Instance.assetDataBase.Values)
            {
                var typedObj = obj as T;
                if (typedObj != null)
                    yield return typedObj;
            }
        }

        /// <summary>
        /// Counts the serialized list rather than the dictionary, so it also reflects entries in
        /// edit mode.
        /// </summary>
        public static int GetRefObjectsCount()
        {
            return Instance.refObjects.Count;
        }

        /// <summary>
        /// Only guid and refObj drive the lookups. Path and type appear in the log text, and type
        /// is also set by GetRef's fallback.
        /// </summary>
        [Serializable]
        public class RefObject
        {
            public string path;
            public string type;
            public string guid;
            [SerializeField] public UnityEngine.Object refObj;
        }

    }

}
