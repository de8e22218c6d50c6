/*
 * Scene component holding a serialized table from guid to GameObject, which Odin's
 * SerializedMonoBehaviour can store. GetData is a dictionary lookup that returns null for
 * Guid.Empty or an unknown guid. GetGuid is the reverse: a linear scan over every entry that
 * returns the first key whose GameObject matches, or Guid.Empty.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Saves
{
    public class UniqueObjectManager : SerializedMonoBehaviour
    {
        [SerializeField]
        private Dictionary<Guid, GameObject> uniqueObjectsData = new Dictionary<Guid, GameObject>();

        [CanBeNull]
        public GameObject GetData(Guid guid)
        {
            if (guid == Guid.Empty)
            {
                return null;
            }

            uniqueObjectsData.TryGetValue(guid, out var result);

            return result;
        }

        public Guid GetGuid(GameObject go)
        {
            // Unity's null check is also true for a destroyed GameObject, which then gets
            // Guid.Empty.
            if (go == null)
            {
                return Guid.Empty;
            }

            foreach (var uniqueObjectsDatum in uniqueObjectsData)
            {
                // If one GameObject is stored under several guids, whichever the dictionary
                // enumerates first is returned.
                if (uniqueObjectsDatum.Value == go)
                {
                    return uniqueObjectsDatum.Key;
                }
            }

            return Guid.Empty;
        }
    }
}
