/*
 * Lets a list of Unity objects pass through serialization by swapping them for reference records.
 * Before serializing, each object is mapped through SaveDataBaseObject.GetRef to a record holding
 * its name, path, type and guid. After deserializing, each record's guid is resolved through
 * SaveDataBaseObject.Get, which rebuilds unityObjects in the same order. unityObjects is
 * NonSerialized, so only refObjects goes into the stream.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

namespace Mechanicus.Saves
{
    [Serializable]
    public class SaveDataReference
    {
        [NonSerialized]
        public List<UnityEngine.Object> unityObjects;

        [SerializeField]
        private List<DataRefObject> refObjects;

        public SaveDataReference(List<UnityEngine.Object> unityObjects)
        {
            this.unityObjects = unityObjects;
            refObjects = new List<DataRefObject>();
        }

        /// <summary>
        /// Turns each Unity object into a reference holding its guid. The list is rebuilt on each
        /// serialization.
        /// </summary>
        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context)
        {
            refObjects = new List<DataRefObject>();
            // unityObjects must be non-null here; each element produces one record, in list order.
            foreach (var unityObject in unityObjects)
            {
                var refObject = SaveDataBaseObject.GetRef(unityObject);

                var dataRefObject = new DataRefObject
                {
                    name = unityObject.name,
                    path = refObject.path,
                    type = refObject.type,
                    guid = refObject.guid
                };

                refObjects.Add(dataRefObject);
            }
        }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // Without a record list, unityObjects is left as it is.
            if (refObjects == null)
            {
                return;
            }

            unityObjects = new List<UnityEngine.Object>();

            foreach (var refObject in refObjects)
            {
                // Only the guid is used to resolve the object; whatever Get returns, including
                // null, is added, so the rebuilt list matches the records one to one.
                unityObjects.Add(SaveDataBaseObject.Get(refObject.guid));
            }
        }

        [Serializable]
        private struct DataRefObject
        {
            public string name;
            public string path;
            public string type;
            public string guid;
        }
    }
}
