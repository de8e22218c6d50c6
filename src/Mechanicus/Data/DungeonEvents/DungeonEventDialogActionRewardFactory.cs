/*
 * Bundles up to twelve reward actions behind one dialog action. Each reward has a bool flag, and
 * GetActions yields, in a fixed order, only the rewards whose flag is set. The factory produces no
 * task trigger of its own, so the code that runs the dialog has to expand it through GetActions to
 * get any effect. Every sub-action field is built by its initializer whether or not its flag is
 * set. The flags decide only whether that reward is yielded and, through Odin's ShowIf, whether
 * its settings appear in the inspector.
 */
using ZenveVik.Utils.I2Localization;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Data.DungeonEvents
{
    [Serializable]
    public class DungeonEventDialogActionRewardFactory : DungeonEventDialogAction
    {
        /// <summary>
        /// Each has* flag pairs with the field of the same name below. Turning a flag off keeps
        /// that field's serialized settings but stops GetActions from yielding it.
        /// </summary>
        public bool hasBlueprint;
        public bool hasCartography;
        public bool hasCognition;
        public bool hasDamage;
        public bool hasDamageGroup;
        public bool hasData;
        public bool hasHeal;
        public bool hasHealGroup;
        public bool hasIncreaseAwakening;
        public bool hasReduiceAwakening;
        public bool hasResetAwakening;
        public bool hasInitiative;

        [ShowIf("hasBlueprint", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardBlueprint blueprint = new DungeonEventDialogActionRewardBlueprint();

        [ShowIf("hasCartography", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardCartography cartography = new DungeonEventDialogActionRewardCartography();

        [ShowIf("hasCognition", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardCognitionPoint cognition = new DungeonEventDialogActionRewardCognitionPoint();

        [ShowIf("hasDamage", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardDamage damage = new DungeonEventDialogActionRewardDamage();

        [ShowIf("hasDamageGroup", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardDamageGroup damageGroup = new DungeonEventDialogActionRewardDamageGroup();

        [ShowIf("hasData", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardData data = new DungeonEventDialogActionRewardData();

        [ShowIf("hasHeal", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardHeal heal = new DungeonEventDialogActionRewardHeal();

        [ShowIf("hasHealGroup", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardHealGroup healGroup = new DungeonEventDialogActionRewardHealGroup();

        [ShowIf("hasIncreaseAwakening", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardIncreaseAwakening increaseAwakening = new DungeonEventDialogActionRewardIncreaseAwakening();

        [ShowIf("hasReduiceAwakening", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardReduceAwakening reduiceAwakening = new DungeonEventDialogActionRewardReduceAwakening();

        [ShowIf("hasResetAwakening", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardResetAwakening resetAwakening = new DungeonEventDialogActionRewardResetAwakening();

        [ShowIf("hasInitiative", true)]
        [SerializeField]
        public DungeonEventDialogActionRewardNecronInitiative initiative = new DungeonEventDialogActionRewardNecronInitiative();

        /// <summary>
        /// This is a lazy iterator, so the flags are read when the sequence is enumerated, not when
        /// GetActions is called, and each enumeration sees the current flags. The order is fixed by
        /// the statements here: with hasHeal and hasCognition set, it yields cognition then heal.
        /// With no flags set, the sequence is empty.
        /// </summary>
        public IEnumerable<DungeonEventDialogAction> GetActions()
        {
            if (hasBlueprint) yield return blueprint;
            if (hasCartography) yield return cartography;
            if (hasCognition) yield return cognition;
            if (hasDamage) yield return damage;
            if (hasDamageGroup) yield return damageGroup;
            if (hasData) yield return data;
            if (hasHeal) yield return heal;
            if (hasHealGroup) yield return healGroup;
            if (hasIncreaseAwakening) yield return increaseAwakening;

            if (hasReduiceAwakening) yield return reduiceAwakening;
            if (hasResetAwakening) yield return resetAwakening;
            if (hasInitiative) yield return initiative;
        }

        /// <summary>
        /// Returns null because the factory carries no effect itself; the triggers come from the
        /// actions that GetActions yields.
        /// </summary>
        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return null;
        }

        /// <summary>
        /// -100 is below the -10 and -40 that the reward classes here return from their own
        /// GetPriorityLevel overrides.
        /// </summary>
        public override int GetPriorityLevel()
        {
            return -100;
        }

        /// <summary>
        /// The factory reports NEUTRAL, while each yielded action reports its own BONUS or MALUS
        /// type.
        /// </summary>
        public override TYPE GetActionType()
        {
            return DungeonEventDialogAction.TYPE.NEUTRAL;
        }
    }
}
