/*
 * Builds the weapon-disable action for a Gauss Immortal node. The base skillable weapon-disable
 * steps are queued first, then a step specific to this node type is appended.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronImmortalGaussWeaponDisable : ActionINodeSkillableWeaponDisable
    {
        #region VARIABLES

        /// <summary>
        /// The same object is passed to the base class, but it is kept here with its concrete type
        /// so the node-specific step can be built from it.
        /// </summary>
        private NodeNecronImmortalGauss node;

        #endregion


        #region CONSTRUCTORS

        public ActionNodeNecronImmortalGaussWeaponDisable(NodeNecronImmortalGauss nodeSkillable) : base(nodeSkillable)
        {
            node = nodeSkillable;
        }

        #endregion


        #region ACTIONS

        public override void ManageSteps()
        {
            base.ManageSteps();

            this.AppendStep(new StepNodeNecronImmortalGaussWeaponDisable(node));
        }

        #endregion
    }
}
