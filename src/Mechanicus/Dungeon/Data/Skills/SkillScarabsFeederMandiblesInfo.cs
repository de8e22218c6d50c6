/*
 * Controls a scarab feeding attack. SkillScarabsFeederMandiblesInfo allows it only for a
 * NodeScarabs owner with at least two scarabs, and SkillScarabsFeederMandiblesTargetInfoValue
 * works out the attack's value range from the owner's current scarab count.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillScarabsFeederMandiblesInfo : SkillInfoDefault
    {
        public SkillScarabsFeederMandiblesInfo () : base ()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            NodeScarabs nodeScarabs = GetNodeSkillable () as NodeScarabs;
            if (nodeScarabs == null) {
                return ActionErrorConfig.ERROR.NOT_A_SCARAB;
            }
            // An owner with one scarab or fewer cannot use this attack.
            if (nodeScarabs.GetScarabsCount () <= 1) {
                return ActionErrorConfig.ERROR.NOT_ENOUGHT_SCARAB_TO_ATTACK;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }

    [Serializable]
    public class SkillScarabsFeederMandiblesTargetInfoValue : SkillBehaviourTargetInfoValue
    {
        public SkillScarabsFeederMandiblesTargetInfoValue() : base()
        {
        }

        /// <summary>
        /// Min is ceil((count - 1) / 2) and Max is ceil(count / 2), each passed through a new
        /// Attribute. With 5 scarabs, Min = ceil(2) = 2 and Max = ceil(2.5) = 3; with 4, Min =
        /// ceil(1.5) = 2 and Max = 2. An owner that is not a NodeScarabs falls back to the base
        /// range.
        /// </summary>
        public override ValueRangeInt GetValue()
        {
            NodeScarabs nodeScarabs = skill.GetNodeSkillable () as NodeScarabs;
            if (nodeScarabs == null)
            {
                return base.GetValue();
            }
            ValueRangeInt valueRange = new ValueRangeInt()
            {
                Min = (int)new Attributes.Attribute().SetValue(Mathf.Ceil((nodeScarabs.GetScarabsCount() - 1) / 2.0f)).GetValue(),
                Max = (int)new Attributes.Attribute().SetValue(Mathf.Ceil((nodeScarabs.GetScarabsCount()) / 2.0f)).GetValue()
            };
            return valueRange;
        }
    }
}
