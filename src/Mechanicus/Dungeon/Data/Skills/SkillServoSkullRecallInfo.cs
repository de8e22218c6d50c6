/*
 * Allows a servoskull recall only when three things hold after the base checks. The skill's
 * equipment must have a servoskull behaviour, that behaviour's data must link a servoskull node,
 * and that servoskull must not already follow the skill's owner.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillServoSkullRecallInfo : SkillInfoDefault
    {
        public SkillServoSkullRecallInfo()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute(bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute(ignoreAggroMelee);

            if (error != ActionErrorConfig.ERROR.NONE)
                return error;

            // The skill must come from equipment, so GetEquipment must not return null here.
            EquipmentBehaviourServoskull equipmentBehaviourServoskull = skill.GetEquipment().Get<EquipmentBehaviourServoskull>();

            if (equipmentBehaviourServoskull == null)
                return ActionErrorConfig.ERROR.NOT_A_SERVOSKULL;

            EquipmentBehaviourServoskullData equipmentBehaviourServoskullData = skill.GetEquipment().GetData<EquipmentBehaviourServoskullData>();
            
            // A missing servoskull node reports the same error as a missing behaviour.
            NodeServoskull nodeServoskull = equipmentBehaviourServoskullData.Servoskull;
            
            if (nodeServoskull == null)
                return ActionErrorConfig.ERROR.NOT_A_SERVOSKULL;

            // A servoskull already following the owner's node reports SERVOSKULL_ALREADY_RECALL.
            if (nodeServoskull.data.Follow == GetNodeSkillable().Get())
                return ActionErrorConfig.ERROR.SERVOSKULL_ALREADY_RECALL;


            return ActionErrorConfig.ERROR.NONE;

        }
    }
}
