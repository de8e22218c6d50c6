/*
 * Single-target attack that chains across a cone area with electric effects. Hit adds a wait for
 * Attack_Hit_End after the base hit. Each chained target gets only an electric damage effect,
 * without the base chain impact. The chain beam and floor effects use the heavy arc rifle
 * lightning containers.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskSkillTaserGoadExecute : TaskSkillAttackSingleTargetChainConeAreaExecute {

        public TaskSkillTaserGoadExecute() : base() { }

        public TaskSkillTaserGoadExecute(INodeSkillable nodeSkillable, ISkill skill)
            : base(nodeSkillable, skill) {
        }

        /// <summary>
        /// Steps queued after the hit wait until the node raises Attack_Hit_End.
        /// </summary>
        protected override IEnumerator Hit(Vector3 hitPosition) {
            yield return base.Hit(hitPosition);

            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));
        }

        /// <summary>
        /// Does not call base, so this effect is all that runs for each chained target.
        /// </summary>
        protected override IEnumerator ChainImpact(INodeDestroyable target, Vector3 position, TimelineConfig.LAYER layer) {
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().electricDamage, position), layer);
            yield break;
        }

        /// <summary>
        /// A missing start falls back to the default target's point and a missing destination to
        /// this target's point.
        /// </summary>
        protected override Step GetChainVfxStep(Helpers.TargetDestroyableInfo target, Vector3? start = default, Vector3? destination = default) {
            if (!start.HasValue) {
                start = GetDefaultTargetInfo().GetTargetPoint();
            }

            if (!destination.HasValue) {
                destination = target.GetTargetPoint();
            }

            return new StepVFXProjectileContainerPlay<VFXHeavyArcRifleLightningContainer>(AssetLibrary.Get<VFXLibrary>().heavyArcRifleLigthning,
            target.GetTarget(), target.GetTarget(), NodeConfig.EVENT.Attack_Hit.ToString(), NodeConfig.EVENT.Attack_Hit_End.ToString())
            .SetPosition(start.Value, destination.Value);
        }

        /// <summary>
        /// Floor lightning is tied to no node.
        /// </summary>
        protected override Step GetChainVfxFloorStep(Vector3 start, Vector3 destination) {
            return new StepVFXProjectileContainerPlay<VFXHeavyArcRifleLightningFloorContainer>(AssetLibrary.Get<VFXLibrary>().heavyArcRifleLigthningFloor,
            null, null)
            .SetPosition(start, destination);
        }
    }
}
