/*
 * Drives the aiming phase of a cone-shaped area skill. While active, it follows the mouse cursor,
 * turns a cone preview toward the cursor's floor point, searches again for targets inside the
 * cone, and queues HUD steps that select, aim at and show predicted damage on each target.
 * Initialize reads the target behaviour, damage type and damage value from the skill and clears
 * any UI; Execute then builds the first preview. Activate subscribes to cursor and click events
 * and Deactivate removes them, so the two calls must come in pairs. A left click with targets and
 * an executable attack passes every found target to the skill's attack task, then runs that task
 * and the skill-end task in turn.
 */
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Utils;
using ZenveVik.Utils.Decals;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackConeAreaTargetsPrepare : TaskSkillAttackPrepare, ITaskInitializable
    {
        /// <summary>
        /// Floor point under the cursor, with its height forced to the caster's centre height; both
        /// the cone rotation and the target search aim at it.
        /// </summary>
        protected Vector3 targetPosition;

        SkillBehaviourTarget bTarget;
        /// <summary>
        /// Preview shape that ShowUi creates on first need and HideUi destroys; null means no
        /// preview exists.
        /// </summary>
        UnlitConeObject      coneShape;

        /// <summary>
        /// Replaced with a new search on every refresh; it stays null until the first
        /// SearchTargets, which is why HideUi and HideTargets check it.
        /// </summary>
        protected TargetDestroyableSearch search;

        DamageConstant.DAMAGE_TYPE           damageType;
        SkillBehaviourTargetInfoValue        targetDamageValue;

        protected TaskSkillAttackConeAreaTargetsPrepare() { }

        protected TaskSkillAttackConeAreaTargetsPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        IEnumerator ITaskInitializable.Initialize()
        {
            bTarget                   = skill.Get<SkillBehaviourTarget>();
            damageType                = skill.GetDamageType();
            targetDamageValue         = skill.GetFirstTargetValue();

            HideUi(true);

            yield break;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // Builds the first preview from whatever targetPosition holds before any cursor move.
            RefreshRadius();
        }

        public override void Activate()
        {
            base.Activate();

            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);

            // A second Activate without a Deactivate between them would subscribe these handlers
            // twice.
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnCursorMoving     += OnCursorMoving;
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnLeftClickUpAsButton += OnLeftClickUpAsButton;
        }

        public override void Deactivate()
        {
            base.Deactivate();

            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnCursorMoving      -= OnCursorMoving;
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnLeftClickUpAsButton -= OnLeftClickUpAsButton;

            HideUi();
        }

        void ShowUi()
        {
            foreach (TargetDestroyableInfo info in search.GetTargets())
            {
                AppendStep(new StepHUDINodeSelect(info.GetTarget()));
                AppendStep(new StepHUDINodeAimTarget(info.GetTarget(), item.GetCenterPosition(), info.GetTarget().GetCenterPosition(), 1, null));

                // The damage preview is shown only when the skill has a first target value and a
                // real damage type; a target is marked as friendly fire when its faction compares
                // as SAME with the caster's.
                if (targetDamageValue != null && damageType != DamageConstant.DAMAGE_TYPE.NONE)
                {
                    ValueRangeInt damages      = info.GetTarget().GetPredictedDamages(damageType, targetDamageValue);
                    StepHUDINodeTextInfoShow step = new StepHUDINodeTextInfoShow(info.GetTarget()).SetLineDamage(info.GetTarget().GetPredictedDamagesText(damages), damageType).SetDead(info.GetTarget().GetPredictedDeath(damages)).SetFriendlyFire(item.GetPlayer().Faction.Compare(info.GetTarget().GetPlayer().Faction) == Faction.RELATION_TYPE.SAME);

                    if (item.IsIgnoringArmor(skill, damageType))
                    {
                        step.SetLine(ScriptLocalization.HUD.IgnoreArmor, Color.white);
                    }

                    if (item.GetBreakingArmor(skill, out int min, out int max))
                    {
                        // GetBreakingArmor supplies min and max, which fill the localized
                        // armor-break line.
                        step.SetLine(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Break_Armors, new object[] { min, max }), Color.white);
                    }

                    AppendStep(step);
                }
            }

            if (search != null)
            {
                AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), node => { node.SetColor(ColorConstant.gridNodeEnemyColor); }));
            }

            // The cone is built once and reused across refreshes; after that, RefreshRadius only
            // changes its rotation.
            if (coneShape == null)
            {
                coneShape = Object.Instantiate(AssetLibrary.Get<ShapeLibrary>().prefabConeArea, item.GetCenterPosition(), Quaternion.identity, HUDManager.HUDWorld.GetHud<HUDObject>(HUDConfigConstant.HUD.BATTLE).transform);

                AreaRangeCone range = bTarget.GetDefaultInfo().GetAreaRange() as AreaRangeCone;

                coneShape.SetAngle(range.GetAngle());

                if (range.HasYConstraint())
                {
                    // The height spans the Y constraint, so Min -2 and Max 3 give 5; without a
                    // constraint it is 10.
                    coneShape.SetHeight(range.GetYConstraint().Max - range.GetYConstraint().Min);
                }
                else
                {
                    coneShape.SetHeight(10);
                }

                // The length is twice the maximum range, so a maximum of 4 gives 8.
                coneShape.SetLength(range.GetRange().Max * 2f);
            }
        }

        void HideUi(bool refresh = false)
        {
            // Target highlights are hidden while search still holds the old targets.
            HideTargets();

            if (search != null)
            {
                AppendStep(new StepHUDGridRadiusNodeHide(search.GetNodes()));
            }

            if (coneShape != null)
            {
                Object.Destroy(coneShape.gameObject);
                // Setting this to null lets the next ShowUi build a fresh cone.
                coneShape = null;
            }
        }

        void HideTargets()
        {
            if (search == null)
            {
                return;
            }

            foreach (TargetDestroyableInfo info in search.GetTargets())
            {
                AppendStep(new StepHUDINodeUnSelect(info.GetTarget()));
                AppendStep(new StepHUDINodeUnAimTarget(info.GetTarget()));
                AppendStep(new StepHUDINodeTextInfoForceHide(info.GetTarget()));
            }
        }

        void OnCursorMoving(Vector2 cursorScreenPos)
        {
            targetPosition   = BattleManager.engine3D.containerCamera.ScreenToWorldPointFloor(cursorScreenPos, true);

            // Flattening the height keeps the look direction horizontal for the cone and the
            // search.
            targetPosition.y = item.GetCenterPosition().y;

            RefreshRadius();
        }

        void RefreshRadius()
        {
            if (coneShape != null)
            {
                coneShape.transform.LookAt(targetPosition, Vector3.up);
                // Keeps pitch and roll and subtracts 90 degrees of yaw from the LookAt result, so
                // a yaw of 30 becomes -60.
                coneShape.transform.localEulerAngles = new Vector3(coneShape.transform.localEulerAngles.x, coneShape.transform.localEulerAngles.y - 90, coneShape.transform.localEulerAngles.z);
            }

            SearchTargets();
        }

        void SearchTargets()
        {
            // Records the previous targets so that those no longer inside the cone can be
            // unselected.
            HashSet<INodeDestroyable> oldTargets = new HashSet<INodeDestroyable>();

            if (search != null)
            {
                foreach (TargetDestroyableInfo info in search.GetTargets())
                {
                    oldTargets.Add(info.GetTarget());
                }
            }

            // A new search is made for each cursor move; it aims at targetPosition, and the caster
            // is excluded from its own targets.
            search = new TargetDestroyableSearch(item, bTarget.GetDefaultInfo());

            search.SetLookAt(targetPosition);
            search.AddExcludedTarget(item as INodeDestroyable);
            search.SearchTarget(true);

            // The caster's own grid nodes are taken out of the highlighted area.
            foreach (GridNode node in item.GetGridNodes())
            {
                search.GetNodes().Remove(node);
            }

            foreach (TargetDestroyableInfo info in search.GetTargets())
            {
                TargetDestroyableInfo target = info;

                // Whatever remains are targets that dropped out: old {A, B} and new {B, C} leave
                // A, which is unselected below. ShowUi then queues select steps again for B and C.
                oldTargets.RemoveWhere(destroyable => destroyable == target.GetTarget());
            }

            foreach (INodeDestroyable destroyable in oldTargets)
            {
                AppendStep(new StepHUDINodeUnSelect(destroyable));
                AppendStep(new StepHUDINodeUnAimTarget(destroyable));
                AppendStep(new StepHUDINodeTextInfoForceHide(destroyable));
            }

            ShowUi();
        }

        void OnLeftClickUpAsButton()
        {
            // A click with no targets, or with a skill whose attack cannot run, only queues an
            // error step.
            if (search.GetTargets().Count == 0)
            {
                AddStepError();
                return;
            }

            if (skill.GetBehaviourTask().IsAttackExecutable() == false)
            {
                AddStepError();
                return;
            }

            Camera.main.gameObject.SafePlayOneShotAttached("event:/UI/M_UI_EnemySelection");

            StartBlackboxRoutine(Attack());
        }

        IEnumerator Attack()
        {
            ITaskNodeSkillableSkillAttack skillAttackTask = skill.GetBehaviourTask().GetTaskAttackExecute();

            // Every target found by the latest search goes into the attack task.
            foreach (TargetDestroyableInfo info in search.GetTargets())
            {
                skillAttackTask.AddTargetInfo(info);
            }

            AddAdditionnalInfo(skillAttackTask);

            // The attack task finishes before the skill-end task starts.
            yield return Execute(skillAttackTask);
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }

        /// <summary>
        /// Hook for subclasses to add more data to the attack task before it runs; by default it
        /// does nothing.
        /// </summary>
        protected virtual void AddAdditionnalInfo(ITaskNodeSkillableSkillAttack task) { }
    }
}
