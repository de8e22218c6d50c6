/*
 * Blueprint asset with a quality from 0 to 1, a cost, an optional required blueprint and the
 * equipment it yields; its unlock state is not stored here but read from the save's ark tech data.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Customizations
{
    [CreateAssetMenu(menuName = "Config/Customization/Blueprint")]
    public class Blueprint : SerializedScriptableObject
    {
        [Range(0f, 1f)]
        public float quality;
        public int cost;

        [SerializeField]
        private Equipment equipment;

        public Blueprint requireBlueprint;
        
        [CanBeNull]
        public Equipment GetEquipment()
        {
            return equipment;
        }

        public bool IsUnlocked()
        {
            return SaveManager.Get().dataArk.tech.IsBlueprintUnlocked(this);
        }
    }
}
