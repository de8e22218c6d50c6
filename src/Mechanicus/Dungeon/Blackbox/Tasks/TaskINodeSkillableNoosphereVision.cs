/*
 * Shows and hides the Noosphere overlay for a skillable node by appending timeline steps. Entering
 * activates the noosphere, tints the grid, and plays an entry effect and sounds. It then shows
 * health bars, names, aggro lines, defensive-matrix lines, taunt range loops and flying platform
 * paths for the current board. Leaving appends the matching hide steps and destroys the line and
 * loop effects recorded while showing. The three VFX lists are the state shared between ShowUi and
 * HideUi: ShowUi clears and refills them, and HideUi destroys their contents.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeSkillableNoosphereVision : TaskItem<INodeSkillable>, ITaskActive, ITaskSubSingle
    {

        private bool active;

        private List<VFXDefensiveLine> vfxPreviewsDefensiveMatrixLine = new List<VFXDefensiveLine>();
        private List<VFXAttackLine> vfxPreviewsAggroLine = new List<VFXAttackLine>();
        private List<VFX> vfxTauntRangeLoops = new List<VFX>();

        /// <summary>
        /// Both flags default to true through ResetDisplayValues in the constructor. The setters
        /// return the task so calls can be chained, and the flags decide whether ShowUi adds name
        /// labels and grid tinting.
        /// </summary>
        private bool displayName;
        private bool displayGroundTile;

        public TaskINodeSkillableNoosphereVision(INodeSkillable nodeSkillable) : base(nodeSkillable)
        {
            ResetDisplayValues();
        }

        /// <summary>
        /// Nothing runs here; all the work happens through Activate and Deactivate.
        /// </summary>
        public override IEnumerator Execute() { yield break; }

        public TaskINodeSkillableNoosphereVision ResetDisplayValues()
        {
            this.displayName = true;
            this.displayGroundTile = true;
            return this;
        }

        public TaskINodeSkillableNoosphereVision SetDisplayName(bool value)
        {
            this.displayName = value;
            return this;
        }

        public TaskINodeSkillableNoosphereVision SetGroundTiles(bool value)
        {
            this.displayGroundTile = value;
            return this;
        }

        void ITaskActive.Activate()
        {
            // The first Activate only marks the task active without showing anything, and each
            // later call appends the show steps. Deactivate never clears active, so a later
            // Activate shows the overlay again.
            if (active) { ShowUi(); }
            this.active = true;
        }

        void ITaskActive.Deactivate()
        {
            HideUi();
        }

        private void ShowUi()
        {
            AppendStep(new StepNoosphereActivate());

            if (displayGroundTile)
            {
                // Applies a near-transparent cyan tint (alpha 0.02) to every highlighted grid
                // node.
                AppendStep(new StepHUDGridHighlightedNodeInNoosphereShowAll(node => node.SetColor(new Color(0f, 1f, 1f, 0.02f))));
            }

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().noosphereTrigger, BattleManager.engine3D.containerCamera.transform.position));

            AppendStep(new StepFmodEventInstanceStart(AssetLibrary.Get<SoundLibrary>().M_Amb_EnterNoosphere, 2));
            AppendStep(new StepFmodEventInstanceStart(AssetLibrary.Get<SoundLibrary>().noosphereSnapshot, 2));

            foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActive())
            {
                if (SearchAllConstraints.Dead(nodeControllable)) { continue; }

                // A Flayed One gets its target shown only when it has no aggro target.
                if (nodeControllable is NodeNecronFlayedOne)
                {
                    NodeNecronFlayedOne nodeNecronFlayedOne = (NodeNecronFlayedOne)nodeControllable;
                    INodeDestroyable target = SearchINodeSkillableConstraints.GetAggroTarget(nodeControllable);
                    if (target != null) { continue; }
                    AppendStep(new StepNodeNecronFlayedOneShowTarget(nodeNecronFlayedOne));
                }
            }

            foreach (INodeDestroyable target in SearchINodeDestroyableFactory.GetAllActive())
            {
                // Dead nodes are skipped unless they can be revived, so a revivable corpse still
                // shows its health and name.
                if (SearchAllConstraints.Dead(target) && !target.IsReviveable()) { continue; }

                AppendStep(new StepHUDINodeDestroyableHealthShow(target, -1));
                if (displayName)
                {
                    AppendStep(new StepHUDINodeTextInfoShow(target, -1).SetLine1(target.GetName(), ColorConstant.msgActionStandard));
                }
            }

            vfxPreviewsAggroLine.Clear();
            // Aggro lines are drawn only for alive active controllables of the player returned by
            // DungeonManager.GetNecron().GetPlayer(), and only when they have an aggro target.
            foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetNecron().GetPlayer()))
            {
                INodeDestroyable target = SearchINodeSkillableConstraints.GetAggroTarget(nodeControllable);
                if (target == null) { continue; }
                // The effect starts at the attacker's center with a direction of target minus
                // attacker, and SetTarget pins its end to the target's center. The effect is kept
                // in the list so HideUi can destroy it.
                StepVFXPlay<VFXAttackLine> vfxStep = new StepVFXPlay<VFXAttackLine>(AssetLibrary.Get<VFXLibrary>().attackLine, nodeControllable.GetCenterPosition(), target.GetCenterPosition() - nodeControllable.GetCenterPosition());
                vfxStep.GetVfx().SetTarget(target.GetCenterPosition());
                AppendStep(vfxStep);
                vfxPreviewsAggroLine.Add(vfxStep.GetVfx());
            }

            // Clearing before refilling means only the effects from the latest ShowUi are tracked.
            vfxTauntRangeLoops.Clear();
            vfxPreviewsDefensiveMatrixLine.Clear();
            foreach (INodeBuffable nodeBuffable in SearchINodeBuffableFactory.GetAllActive())
            {
                foreach (Data.Buffs.BuffDefensiveMatrix buffDefensiveMatrix in nodeBuffable.GetBuffs().Gets<Data.Buffs.BuffDefensiveMatrix>())
                {
                    if (buffDefensiveMatrix.Target == null) { continue; }
                    StepVFXPlay<VFXDefensiveLine> vfxStep = new StepVFXPlay<VFXDefensiveLine>(AssetLibrary.Get<VFXLibrary>().defensiveLine, nodeBuffable.GetCenterPosition(), buffDefensiveMatrix.Target.GetCenterPosition() - nodeBuffable.GetCenterPosition());
                    vfxStep.GetVfx().SetTarget(buffDefensiveMatrix.Target.GetCenterPosition());
                    AppendStep(vfxStep);
                    vfxPreviewsDefensiveMatrixLine.Add(vfxStep.GetVfx());
                }
                foreach (Data.Buffs.BuffAggro buffAggro in nodeBuffable.GetBuffs().Gets<Data.Buffs.BuffAggro>())
                {
                    // Taunt loop size follows the aggro area's maximum range divided by 4; for
                    // example, a range of 8 gives a uniform scale of 2.
                    Vector3 scale = Vector3.one * buffAggro.GetArea().GetRange().Max / 4;
                    StepVFXPlay<VFX> vfxStep = new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().tauntAreaLoop, nodeBuffable.GetCenterPosition()).SetScale(scale);
                    AppendStep(vfxStep);
                    vfxTauntRangeLoops.Add(vfxStep.GetVfx());
                }
            }

            foreach (FlyingPlatform flyingPlatform in SearchFlyingPlatformFactory.GetAll())
            {
                AppendStep(new StepFlyingPlatformShowPath(flyingPlatform));
            }
        }

        private void HideUi()
        {
            AppendStep(new StepNoosphereDeactivate());
            AppendStep(new StepFmodEventInstanceStop(AssetLibrary.Get<SoundLibrary>().M_Amb_EnterNoosphere, 1));
            AppendStep(new StepFmodEventInstanceStop(AssetLibrary.Get<SoundLibrary>().noosphereSnapshot, 1));

            foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActive())
            {
                if (nodeControllable is NodeNecronFlayedOne)
                {
                    NodeNecronFlayedOne nodeNecronFlayedOne = (NodeNecronFlayedOne)nodeControllable;
                    AppendStep(new StepNodeNecronFlayedOneHideTarget(nodeNecronFlayedOne));
                }
            }

            foreach (INodeDestroyable target in SearchINodeDestroyableFactory.GetAllActive())
            {
                // Text info is force-hidden on every destroyable, but the task's own node is
                // skipped for health hiding and keeps its health bar.
                AppendStep(new StepHUDINodeTextInfoForceHide(target));
                if (target == item) { continue; }
                AppendStep(new StepHUDINodeDestroyableHealthHide(target));
            }

            AppendStep(new StepHUDGridHighlightedNodeInNoosphereHide());

            // These effects are destroyed at once rather than through appended steps, using the
            // references collected in ShowUi.
            foreach (VFXDefensiveLine vfxDefensiveLine in vfxPreviewsDefensiveMatrixLine)
            {
                vfxDefensiveLine.Destroy();
            }

            foreach (VFXAttackLine vfxAttackLine in vfxPreviewsAggroLine)
            {
                vfxAttackLine.Destroy();
            }

            foreach (VFX vfx in vfxTauntRangeLoops)
            {
                vfx.Destroy();
            }

            foreach (FlyingPlatform flyingPlatform in SearchFlyingPlatformFactory.GetAll())
            {
                AppendStep(new StepFlyingPlatformHidePath(flyingPlatform));
            }
        }

        public TaskConfig.SUBTASK_TYPE GetSubTaskType()
        {
            return TaskConfig.SUBTASK_TYPE.NOOSPHERE;
        }
    }
}
