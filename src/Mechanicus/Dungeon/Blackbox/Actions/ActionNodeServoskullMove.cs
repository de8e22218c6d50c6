/*
 * Moves a servoskull straight to one destination. The game-state position is set directly, and the
 * visible move is queued as a single-point path at the given speed.
 */
using ZenveVik.Utils;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Data.Level;

using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeServoskullMove : ActionINodeSkillableMove
    {
        public ActionNodeServoskullMove(INodeSkillable nodeSkillable, Vector3 destination, float speed) : base(nodeSkillable, destination, speed)
        {
        }

        /// <summary>
        /// Overrides without calling the base, so only this position change is applied.
        /// </summary>
        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeChangePosition(item, destination));
        }

        public override void ManageSteps()
        {
            //begin the move
            AppendStep(new StepINodeMove(item, new List<Vector3> { destination }, speed, true));
        }
    }
}
