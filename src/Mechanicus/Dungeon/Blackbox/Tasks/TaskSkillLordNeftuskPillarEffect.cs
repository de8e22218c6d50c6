using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Neftusk loses his destroyed pillars and takes damage for each of them
    /// </summary>
    public class TaskSkillLordNeftuskPillarEffect : TaskItem<NodeNecronLordNeftusk>
    {
        /// <summary>
        /// Target and source are both Neftusk, since the damage is self-inflicted.
        /// </summary>
        public TaskSkillLordNeftuskPillarEffect(NodeNecronLordNeftusk node) : base(node) {}

        public override IEnumerator Execute()
        {
            // Nothing happens, and no reset is applied, when no pillar was destroyed.
            if (item.data.destroyedPillars == null || item.data.destroyedPillars.Count == 0)
            {
                yield break;
            }
            var target = item;
            var source = item;

            //Prepare noosphere vision
            var subTask = new TaskINodeSkillableNoosphereVision(null);
            yield return Execute(subTask);
            subTask.SetDisplayName(false);
            
            //Disable noosphere "destroyable" vision
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.NOOSPHERE);

            //Activate noosphere "item" vision
            BlackboxManager.Activate(TaskConfig.SUBTASK_TYPE.NOOSPHERE);

            //Center Neftusk on the screen
            var containerCamera = BattleManager.engine3D.containerCamera;
            var neftuskCenter = ((INode)source).GetCenterPosition();
            AppendStep(new StepCameraCenter(containerCamera, neftuskCenter, 1f));

            //Wait
            AppendStep(new StepWait(0.5f));

            //Apply pillar removal
            var nodeInteractives = new HashSet<INodeInteractive>();
            int damage = 0;
            foreach (var pillar in item.data.destroyedPillars)
            {
                //If the pillar has some nodes attached to ()
                if (pillar.data.nodeInterractives != null)
                {
                    nodeInteractives.UnionWith(pillar.data.nodeInterractives);
                }
                
                // Each pillar adds 10 damage: three destroyed pillars give 30, applied as one hit
                // after the loop.
                damage += 10;
                AppendStep(new StepNodeNecronLordNeftuskRemovePillar(item, pillar));
                AppendStep(new StepWait(1f));
            }

            //VFX
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().fireDamage, neftuskCenter));
            
            //This step is basically to describe the flow, doesn't really matter the data
            var info = new TargetDestroyableInfo(source, target);
            // Minimum and maximum are both set to the total, so the hit deals exactly that amount
            // to health.
            info.OverrideDamages(new List<IHitInfoDamage>() {new HitInfoDamage(damage, damage, DamageConstant.DAMAGE_TYPE.HEALTH)});
            var hit = new HitInfoFlatDamage(info);

            //Apply the damage done in the loop at once
            var subTaskSkillDef = new TaskINodeSkillableHitFactory(target, target, hit);
            yield return Execute(subTaskSkillDef);

            //Visual feedback loosing the pillars
            AppendStep(new StepWait(1.5f));

            // Linked interactives run only after the damage and a pause, and only if any pillar
            // had some.
            if (nodeInteractives.Count > 0)
            {
                yield return Execute(new TaskINodeInteractiveExecuteCustoms(nodeInteractives));
            }

            //Apply the reset
            Apply(new GameEffects.GameEffectNodeNecronLordNeftuskResetDestroyedPillar(item));
        }
    }
}
