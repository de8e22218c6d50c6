/*
 * Prepares a command skill in which allied troops in the skill's range fire together at one target
 * the player picks. Initialize searches the area, records each troop with its first base attack
 * skill and highlights them and the radius grid. While active, hover and select input drive the
 * preview. Hovering a non-Mechanicus node shows how many troops can attack it and their summed
 * damage range. Selecting that same previewed target, when at least one troop can attack, starts
 * TaskSkillCommandFireExecute. Deactivate unsubscribes from input and removes all highlights.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Inputs;
using ZenveVik.Utils;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillCommandFirePrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        /// <summary>
        /// Pairs a troop with its first base attack skill, which may be null; such troops are kept
        /// but never highlighted or counted.
        /// </summary>
        private struct TroopData
        {
            public INodeControllable troop;
            public ISkill attackSkill;
        }

        private List<TroopData> troopsInRange = new List<TroopData>();

        /// <summary>
        /// The hovered enemy being previewed, or null when nothing valid is hovered.
        /// </summary>
        private INodeDestroyable currentTarget;

        private TargetDestroyableSearch searchTroops;

        /// <summary>
        /// The number of troops able to attack currentTarget, counted by ShowAttackingPreview;
        /// selection is refused while it is zero.
        /// </summary>
        private int attackNb;

        public TaskSkillCommandFirePrepare()
        {
        }

        public TaskSkillCommandFirePrepare(INodeSkillable nodeSkillable, ISkill skill)
            : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            searchTroops = new TargetDestroyableSearch(base.item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            // The true argument is passed here, while the execute task calls SearchTarget with no
            // argument.
            searchTroops.SearchTarget(true);
            foreach (TargetDestroyableInfo target in searchTroops.GetTargets())
            {
                if (target.GetTarget().IsTroop())
                {
                    TroopData troopData = default(TroopData);
                    troopData.troop = target.GetTarget() as INodeControllable;
                    troopData.attackSkill = troopData.troop.GetFirstSkillBaseAttack();
                    troopsInRange.Add(troopData);
                }
            }
            ShowUi();
            yield break;
        }

        public override void Activate()
        {
            base.Activate();
            // Handlers are attached here and detached in Deactivate, so Activate and Deactivate
            // must be called in pairs to avoid duplicate subscriptions.
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnSelected += OnSelected;
            // The INTERACT subtask is switched off while the skill is being aimed.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnSelected -= OnSelected;
            foreach (TroopData troop in troopsInRange)
            {
                AppendStep(new StepHUDINodeUnSelect(troop.troop));
            }
            HideUi();
        }

        /// <summary>
        /// Hovering anything other than the current target first clears the previous preview and
        /// resets attackNb. Only a non-null, non-Mechanicus node becomes the new target.
        /// Re-hovering the same target keeps it without redrawing, and a null hover simply clears
        /// the preview.
        /// </summary>
        private void OnHovered(INodeDestroyable obj)
        {
            if (currentTarget != null && obj != currentTarget)
            {
                HideTargetingUi();
                currentTarget = null;
                attackNb = 0;
            }
            if (obj == null || !obj.IsMechanicus())
            {
                if (obj != null && currentTarget == null)
                {
                    currentTarget = obj;
                    ShowAttackingPreview();
                }
            }
        }

        private void OnSelected(INodeDestroyable obj)
        {
            // Selection must match the node already previewed by hover, so a click with no prior
            // hover, or on a target that no troop can reach, only produces an error step.
            if (obj != currentTarget || attackNb <= 0)
            {
                AddStepError();
            }
            else
            {
                StartBlackboxRoutine(Execute(new TaskSkillCommandFireExecute(base.item, skill, obj)));
            }
        }

        /// <summary>
        /// Sums each troop's predicted minimum and maximum damage on the target. For example,
        /// troops predicting 3–5 and 2–4 give a range of 5–9 and attackNb 2. Troops with no usable
        /// attack are unhighlighted and skipped. The rest are aimed at the target, hovered and
        /// turned to face it.
        /// </summary>
        private void ShowAttackingPreview()
        {
            if (currentTarget == null)
            {
                return;
            }
            attackNb = 0;
            int dmgMinDone = 0;
            int dmgMaxDone = 0;
            foreach (TroopData troop in troopsInRange)
            {
                if (troop.attackSkill == null)
                {
                    continue;
                }
                int dmgMin;
                int dmgMax;
                ISkill skillToUse = ((INodeSkillable)troop.troop).GetBestBaseAttackOn(currentTarget, out TargetDestroyableInfo info, out dmgMin, out dmgMax);
                if (skillToUse == null || info == null)
                {
                    AppendStep(new StepHUDINodeUnSelect(troop.troop));
                    continue;
                }
                dmgMinDone += dmgMin;
                dmgMaxDone += dmgMax;
                AppendStep(new StepHUDINodeAimTarget(troop.troop, troop.troop.GetCenterPosition(), currentTarget.GetCenterPosition()));
                AppendStep(new StepHUDINodeHover(troop.troop));
                AppendStep(new StepINodeLookAt(troop.troop, currentTarget.GetCenterPosition(), 0f));
                attackNb++;
            }
            ValueRangeInt damageRange = new ValueRangeInt(dmgMinDone, dmgMaxDone);
            // For a target that has not been scanned, a null range is passed, so the damage text
            // is built without the predicted numbers.
            if (!currentTarget.IsScanned())
            {
                damageRange = null;
            }
            AppendStep(new StepHUDINodeTextInfoShow(currentTarget).SetLineDamage(currentTarget.GetPredictedDamagesText(damageRange), DamageConstant.DAMAGE_TYPE.HEALTH));
            // The target is highlighted as hovered only if at least one troop can attack it.
            if (attackNb > 0)
            {
                AppendStep(new StepHUDINodeHover(currentTarget));
            }
        }

        private void HideTargetingUi()
        {
            if (currentTarget != null)
            {
                AppendStep(new StepHUDINodeUnHover(currentTarget));
                AppendStep(new StepHUDINodeTextInfoForceHide(currentTarget));
            }
            // Restores each troop to the state ShowUi left it in: selected when it has an attack
            // skill, and not aiming or hovered.
            foreach (TroopData troop in troopsInRange)
            {
                if (troop.attackSkill != null)
                {
                    AppendStep(new StepHUDINodeSelect(troop.troop));
                }
                AppendStep(new StepHUDINodeUnAimTarget(troop.troop));
                AppendStep(new StepHUDINodeUnHover(troop.troop));
            }
        }

        private void ShowUi()
        {
            AppendStep(new StepHUDINodeUnSelect(base.item));
            foreach (TroopData troop in troopsInRange)
            {
                if (troop.attackSkill != null)
                {
                    AppendStep(new StepHUDINodeSelect(troop.troop));
                }
            }
            // The grid nodes covered by the search are drawn in the ally grid colour.
            AppendStep(new StepHUDGridRadiusNodeShow(searchTroops.GetNodes(), delegate (HUDRadiusNode node)
            {
                node.SetColor(ColorConstant.gridNodeAllyColor);
            }));
        }

        private void HideUi()
        {
            HideTargetingUi();
            AppendStep(new StepHUDINodeSelect(base.item));
            foreach (TroopData troop in troopsInRange)
            {
                AppendStep(new StepHUDINodeUnSelect(troop.troop));
            }
            // searchTroops stays null until Initialize runs, so the grid is hidden only once it
            // has been shown.
            if (searchTroops != null)
            {
                AppendStep(new StepHUDGridRadiusNodeHide(searchTroops.GetNodes()));
            }
        }
    }
}
