/*
 * Gives its GameObject a guid for save lookups. A non-empty guid set through OverrideGuid wins.
 * Otherwise the nearest UniqueObjectManager found with GetComponentInParent looks up this
 * GameObject in its table. With neither, Guid.Empty is returned.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Saves
{
    [Serializable]
    public class UniqueId : MonoBehaviour, IObjectUnique
    {
        private UniqueObjectManager uniqueObjectManager;

        /// <summary>
        /// Odin shows this field only when IsOverridden returns true, and it is read-only in both
        /// edit and play mode.
        /// </summary>
        [ShowInInspector]
        [ShowIf("IsOverridden")]
        [DisableInPlayMode]
        [DisableInEditorMode]
        private Guid overridedGuid;
        private UniqueObjectManager UniqueObjectManager
        {
            get
            {
                // The lookup result is cached; GetComponentInParent also checks this GameObject,
                // and a destroyed manager compares equal to null, which triggers a new search.
                if (uniqueObjectManager == null)
                {
                    uniqueObjectManager = GetComponentInParent<UniqueObjectManager>();
                }

                return uniqueObjectManager;
            }
        }

        public void OverrideGuid(Guid guid)
        {
            overridedGuid = guid;
        }

        private bool IsOverridden()
        {
            // Guid.Empty means no override, so OverrideGuid(Guid.Empty) removes an override.
            return overridedGuid != Guid.Empty;
        }


        public Guid GetGuid()
        {
            if (IsOverridden())
            {
                return overridedGuid;
            }

            if (UniqueObjectManager == null)
            {
                return Guid.Empty;
            }

            return UniqueObjectManager.GetGuid(gameObject);
        }
    }
}
