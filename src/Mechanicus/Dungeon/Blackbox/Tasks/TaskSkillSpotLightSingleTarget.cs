/*
 * Implements a single-target taunt. The prepare task shows the range area and the grid nodes in
 * range, and marks every target found by the search. While active it listens to hover and select
 * input. Hovering a found target makes it the current target, and selecting that same target plays
 * the skill sound and starts the execute task. Execute turns the caster toward the target and
 * plays a command animation. It then gives the target a one-turn BuffAggroTarget pointing at the
 * caster and draws an attack line back to the caster before ending the skill.
 */
using System.Collections;
using ZenveVik.Inputs;
using DG.Tweening;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using static Mechanicus.Dungeon.Config.NodeConfig;
using static Mechanicus.Dungeon.Config.TaskConfig;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillSpotLightSingleTargetExecute : TaskINodeSkillableSkillExecute
    {
        /// <summary>
        /// Set only by the parameterised constructor; the prepare task passes the chosen node cast
        /// to INodeBuffable.
        /// </summary>
        private INodeBuffable target;

        public TaskSkillSpotLightSingleTargetExecute()
        {
        }

        public TaskSkillSpotLightSingleTargetExecute(INodeSkillable nodeSkillable, ISkill skill, INodeBuffable target) : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // orient
            AppendStep(new StepINodeLookAt(item, target.GetCenterPosition()));

            // command
            AppendStep(new StepINodeAnimateStateFactory(item, TRIGGER.Command));

            // wait before vfx
            AppendStep(new StepWait(0.5f));

            {
                // buff
                {
                    BuffAggroTarget buff = new BuffAggroTarget();
                    buff.nbTurn = 1;
                    buff.decreaseBehaviour = Buff.DECREASE_BEHAVIOUR.FULL_TURN;
                    // The buff lasts one turn, counted as a full turn, and points at the caster;
                    // the as cast yields null if the caster is not an INodeDestroyable.
                    buff.Target = item as INodeDestroyable;
                    // The buff-add task is awaited before the attack line is queued, so the line
                    // plays after the buff is applied.
                    yield return Execute(new TaskINodeBuffableAdd(target, buff));
                }

                // vfx line
                var stepAttackLine = new StepVFXPlay<Vfxs.VFXAttackLine>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().attackLine, target.GetCenterPosition(), item.GetCenterPosition() - target.GetCenterPosition());
                stepAttackLine.GetVfx().SetDuration(2);
                stepAttackLine.GetVfx().SetTarget(item.GetCenterPosition());
                AppendStep(stepAttackLine);
            }

            // wait after vfx
            AppendStep(new StepWait(3));

            // end
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }

    public class TaskSkillSpotLightSingleTargetPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        private TargetDestroyableSearch search;
        private INodeDestroyable target;
        public TaskSkillSpotLightSingleTargetPrepare()
        {
        }

        public TaskSkillSpotLightSingleTargetPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            HideUI();
            search = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            search.SearchTarget();
            ShowUI();
            yield break;
        }

        public override void Activate()
        {
            base.Activate();
            // Each subscription here is matched by an unsubscription in Deactivate, so handlers
            // are not added twice across activations.
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnSelected += OnSelected;
            BlackboxManager.Deactivate(SUBTASK_TYPE.INTERACT);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnSelected -= OnSelected;
            HideUI();
        }

        private void OnSelected(INodeDestroyable obj)
        {
            // A selection only fires the skill when the selected node is the one currently held as
            // target, which OnHovered only ever sets to a found target. Clicking anything else
            // does nothing.
            if (target == obj)
            {
                FmodExtensions.SafePlayOneShotAttached(SoundLibrary.attached, skill.GetRefSkill().GetUseSound());
                // The as cast passes null to the execute task if the chosen node is not an
                // INodeBuffable.
                StartBlackboxRoutine(Execute(new TaskSkillSpotLightSingleTargetExecute(item, skill, target as INodeBuffable)));
            }
        }

        private void OnHovered(INodeDestroyable obj)
        {
            // Moving the hover off the current target unhovers it and clears it; hovering the same
            // target again skips this and re-queues the hover step below.
            if (target != null && obj != target)
            {
                AppendStep(new StepHUDINodeUnHover(target));
                target = null;
            }

            // Only nodes the search returned can become the target, so hovering anything else
            // leaves target null.
            if (search.GetTargets().Exists(info => info.GetTarget() == obj))
            {
                target = obj;
                AppendStep(new StepHUDINodeHover(target));
            }
        }

        private void ShowUI()
        {
            // The shape is twice the range maximum in each horizontal axis; for a Max of 3 it is
            // (6, 1, 6) after the height is flattened below.
            Vector3 areaSize = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max * 2;
            // Height is fixed at 1 so the area shape lies flat on the ground.
            areaSize.y = 1;
            AppendStep(new StepHUDObjectShow("Aggro", ZenveVik.AssetLibrary.AssetLibrary.Get<ShapeLibrary>().prefabAttackRadius, item.GetCenterPosition(), item.GetCenterPosition(), areaSize));
            AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), node => node.SetColor(ColorConstant.gridNodeEnemyColor)));
            if (search != null)
            {
                foreach (TargetDestroyableInfo info in search.GetTargets())
                {
                    AppendStep(new StepHUDINodeSelect(info.GetTarget()));
                }
            }
        }

        private void HideUI()
        {
            if (target != null)
            {
                // Removes the hover highlight but leaves the field itself set.
                AppendStep(new StepHUDINodeUnHover(target));
            }
            AppendStep(new StepHUDObjectHide("Aggro"));
            if (search != null)
            {
                AppendStep(new StepHUDGridRadiusNodeHide(search.GetNodes()));
            }
            if (search != null)
            {
                foreach (TargetDestroyableInfo info in search.GetTargets())
                {
                    AppendStep(new StepHUDINodeUnSelect(info.GetTarget()));
                }
            }
        }
    }
}
