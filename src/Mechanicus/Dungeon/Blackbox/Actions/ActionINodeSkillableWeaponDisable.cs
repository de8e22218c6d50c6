/*
 * Disables a node's weapon through a per-unit action chosen by runtime type. The abstract base and
 * its default both leave ManageGameEffects and ManageSteps empty. So any node other than the two
 * unit types tested in the factory gets an action that applies nothing and appends no steps.
 */
using System;

using UnityEngine;

using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions {
    public abstract class ActionINodeSkillableWeaponDisable : ActionItem<INodeSkillable>
    {
        protected ActionINodeSkillableWeaponDisable(INodeSkillable nodeSkillable) : base(nodeSkillable) { }

        public override void ManageGameEffects() { }
        public override void ManageSteps() { }
    }

    public class ActionINodeSkillableWeaponDisableDefault : ActionINodeSkillableWeaponDisable
    {
        public ActionINodeSkillableWeaponDisableDefault(INodeSkillable nodeSkillable) : base(nodeSkillable) { }


    }

    /// <summary>
    /// It is used through IActionFactory. Running the factory itself does nothing.
    /// </summary>
    public class ActionINodeSkillableWeaponDisableFactory : ActionItem<INodeSkillable>, IActionFactory<ActionINodeSkillableWeaponDisable>
    {
        public ActionINodeSkillableWeaponDisableFactory(INodeSkillable nodeSkillable) : base(nodeSkillable) { }

        public override void ManageGameEffects() { }
        public override void ManageSteps() { }

        Action IActionFactory.GetAction()
        {
            return (this as IActionFactory<ActionINodeSkillableWeaponDisable>).GetAction();
        }

        /// <summary>
        /// Only NodeNecronWarrior and NodeNecronImmortalGauss get a dedicated action. The warrior
        /// test comes first and returns on a match.
        /// </summary>
        ActionINodeSkillableWeaponDisable IActionFactory<ActionINodeSkillableWeaponDisable>.GetAction()
        {          

            NodeNecronWarrior ActionNodeNecronWarriorWeaponDisable = item as NodeNecronWarrior;
            if (ActionNodeNecronWarriorWeaponDisable != null) return new ActionNodeNecronWarriorWeaponDisable(ActionNodeNecronWarriorWeaponDisable);

            NodeNecronImmortalGauss ActionNodeNecronImmortalGaussWeaponDisable = item as NodeNecronImmortalGauss;
            if (ActionNodeNecronImmortalGaussWeaponDisable != null) return new ActionNodeNecronImmortalGaussWeaponDisable(ActionNodeNecronImmortalGaussWeaponDisable);

            // The fallback is a do-nothing action rather than null, so this method never returns
            // null.
            return new ActionINodeSkillableWeaponDisableDefault(item);
        }
    }
}
