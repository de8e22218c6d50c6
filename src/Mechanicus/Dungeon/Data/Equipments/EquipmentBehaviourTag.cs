/*
 * Behaviour holding an inspector-set list of melee or ranged weapon tags that Has checks. Its
 * empty Initialize override skips the base step that clears the additional-skills list.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourTag : EquipmentBehaviour<EquipmentBehaviourTagData>
    {
        public enum TAG
        {
            WEAPON_MELEE,
            WEAPON_RANGE
        }

        [UnityEngine.SerializeField, Sirenix.OdinInspector.Required]
        private System.Collections.Generic.List<TAG> tags = new System.Collections.Generic.List<TAG>();

        protected override void Initialize()
        {
        }

        public bool Has(TAG tag)
        {
            return this.tags.Contains(tag);
        }
    }
}
