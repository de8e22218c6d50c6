/*
 * Single-target attack with a circular area whose only change is the circle effect, built from the
 * torsion cannon hit container and placed at the given start point.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskSkillKataphronTorsionCannonExecute : TaskSkillAttackSingleTargetCircleAreaExecute {


        public TaskSkillKataphronTorsionCannonExecute() : base() { }

        public TaskSkillKataphronTorsionCannonExecute(INodeSkillable nodeSkillable, ISkill skill)
            : base(nodeSkillable, skill) {
        }

        /// <summary>
        /// Both container nodes are the main target, and start is used as both ends of the
        /// position, so the effect stays in place at the given scale.
        /// </summary>
        protected override Step GetCircleVfxStep(TargetDestroyableInfo target, Vector3 start, Vector3 scale) {
            return new StepVFXProjectileContainerPlay<VFXTorsionCannonHitContainer>(ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.VFXLibrary>().torsionCannonHit,
            target.GetTarget(), target.GetTarget())
            .SetPosition(start, start)
            .SetScale(scale);
        }

    }
}
