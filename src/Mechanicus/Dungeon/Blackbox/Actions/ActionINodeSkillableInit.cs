/*
 * Brings a skillable node's granted skills and attribute modifiers into effect. ManageGameEffects
 * runs four passes in a fixed order: it adds the skills granted by equipment, enables each skill
 * in the node's skill list, then adds modifiers from equipment behaviours and from skill
 * behaviours. No steps are appended.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeSkillableInit : ActionItem<INodeSkillable>
    {
        public ActionINodeSkillableInit(INodeSkillable nodeSkillable) : base(nodeSkillable)
        {
        }

        public override void ManageGameEffects()
        {
            // A null node makes the whole action a no-op instead of throwing in the loops below.
            if (item == null)
                return;

            foreach (var equipment in item.GetEquipments().Gets())
            {
                // A null additional-skill list is skipped, and an empty one adds nothing.
                if (equipment.GetAdditionalSkills() != null)
                {
                    foreach (var skill in equipment.GetAdditionalSkills())
                    {
                        Apply(new GameEffectINodeSkillableAdd(item, skill));
                    }
                }
            }

            foreach (var skill in item.GetSkills().GetAllSkills())
            {
                Apply(new GameEffectINodeSkillableEnable(item, skill));
            }

            // Equipment modifiers pass through the filter below, so max-HP and max-armor
            // attributes are never added here.
            foreach (var equipmentBehaviourOwner in item.GetEquipments()
                .GetEquipmentsBehaviour<EquipmentBehaviourOwnerAttributeModifier>())
            {
                if (GetEquipmentBehaviourOwnerAttributeModifier(equipmentBehaviourOwner) != null)
                    Apply(new GameEffectIAttributableAddModifiers(item,
                        GetEquipmentBehaviourOwnerAttributeModifier(equipmentBehaviourOwner)));
            }

            // Skill modifiers are passed whole, without the max-value filter that equipment gets;
            // a behaviour with null attributes is skipped.
            foreach (var skillBehaviourOwner in item.GetSkills()
                .GetSkillsBehaviour<SkillBehaviourOwnerAttributeModifier>())
            {
                if (skillBehaviourOwner.GetAttributes() != null)
                    Apply(new GameEffectIAttributableAddModifiers(item, skillBehaviourOwner.GetAttributes().GetAll()));
            }
        }

        public override void ManageSteps()
        {
        }

        /// <summary>
        /// Lazily yields attributes without the three max kinds, and GetAttributes runs only when
        /// enumeration starts; e.g. [HPMax, X, ArmorPhysicalMax] yields only X.
        /// </summary>
        IEnumerable<Attribute> GetEquipmentBehaviourOwnerAttributeModifier(
            EquipmentBehaviourOwnerAttributeModifier bhv)
        {
            foreach (var attr in bhv.GetAttributes().GetAll())
            {
                if (attr is AttributeArmorEnergeticMax || attr is AttributeArmorPhysicalMax || attr is AttributeHPMax)
                    continue;

                yield return attr;
            }
        }
    }
}
