/*
 * Implements a taunt skill's execute and prepare tasks. Execute queues a command animation, a
 * taunt-area VFX scaled to the skill range, a buff VFX with the armour values of the skill's
 * BuffAggro shown on the caster's HUD, and an attack line from each target found in range back to
 * the caster, then ends the skill. Prepare, once initialised, highlights the grid nodes in range,
 * shows the same armour text and marks each found target. Its UI is cleared again on Deactivate or
 * before a fresh search.
 */
using System.Collections;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using static Mechanicus.Dungeon.Config.TaskConfig;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillSpotLightExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillSpotLightExecute()
        {
        }

        public TaskSkillSpotLightExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // anim speak
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Command));

            // wait before vfx
            AppendStep(new StepWait(0.5f));
            {
                // vfx aura
                Vector3 scale = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max / 4;
                // The aura scales uniformly with a quarter of the area range's maximum; for a Max
                // of 8 the scale is (2, 2, 2).
                AppendStep(new StepVFXPlay<Vfxs.VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().tauntArea, item.GetCenterPosition()).SetScale(scale));
            }

            // gain buff armor
            {
                // vfx
                AppendStep(new StepVFXPlay<Vfxs.VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));
                // hud
                BuffAggro buff = skill.Get<SkillBehaviourOwnerBuffable>().GetBuff<BuffAggro>();
                // Reads the armour values from the skill's owner-buff behaviour and shows them as
                // two lines: physical armour on the first line, energetic armour on the second.
                AppendStep(new StepHUDINodeTextInfoShow(item).SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Armor_Physic, buff.armorPhysical), ColorConstant.armorPhysical).SetLine2(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Armor_Energ, buff.armorEnergic), ColorConstant.armorEnergetic));
            }

            // for each enemy in hud
            {
                TargetDestroyableSearch targetDestroyableSearch = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
                // Called with false, whereas the prepare task calls SearchTarget with its default
                // argument.
                targetDestroyableSearch.SearchTarget(false);
                foreach (TargetDestroyableInfo info in targetDestroyableSearch.GetTargets())
                {
                    {
                        // vfx line
                        var stepAttackLine = new StepVFXPlay<Vfxs.VFXAttackLine>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().attackLine, info.GetTarget().GetCenterPosition(), item.GetCenterPosition() - info.GetTarget().GetCenterPosition());
                        // Each line starts at the target and points toward the caster; its
                        // duration of 2 and the caster as its end point are set on the VFX before
                        // the step is queued.
                        stepAttackLine.GetVfx().SetDuration(2);
                        stepAttackLine.GetVfx().SetTarget(item.GetCenterPosition());
                        AppendStep(stepAttackLine);
                    }
                }
            }

            // wait after vfx
            AppendStep(new StepWait(3));

            // end
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }

    public class TaskSkillSpotLightPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        /// <summary>
        /// Null until Initialize runs, which is why HideUI checks it before touching nodes or
        /// targets.
        /// </summary>
        private TargetDestroyableSearch search;
        /// <summary>
        /// Cached in Initialize so ShowUI can print the armour values; ShowUI must not run before
        /// it is set.
        /// </summary>
        private BuffAggro buff;

        public TaskSkillSpotLightPrepare()
        {
        }

        public TaskSkillSpotLightPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        /// <summary>
        /// Hides first so a repeated initialise clears the previous search's grid and target marks
        /// before a new search replaces it. On the first run search is still null, so only the
        /// Aggro object and the text info are hidden.
        /// </summary>
        IEnumerator ITaskInitializable.Initialize()
        {
            buff = skill.Get<SkillBehaviourOwnerBuffable>().GetBuff<BuffAggro>();
            HideUI();
            search = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            search.SearchTarget();
            ShowUI();
            yield break;
        }

        public override void Activate()
        {
            base.Activate();
            // While this prepare task is active, interact subtasks are switched off.
            BlackboxManager.Deactivate(SUBTASK_TYPE.INTERACT);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            // Removes everything ShowUI added, using the search still held in the field.
            HideUI();
        }

        private void ShowUI()
        {
            // hud
            AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), node => node.SetColor(ColorConstant.gridNodeEnemyColor)));
            AppendStep(new StepHUDINodeTextInfoShow(item).SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Armor_Physic, buff.armorPhysical), ColorConstant.armorPhysical).SetLine2(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Armor_Energ, buff.armorEnergic), ColorConstant.armorEnergetic));
            if (search != null)
            {
                foreach (TargetDestroyableInfo info in search.GetTargets())
                {
                    // Each found target is marked with the servoskull variant of the select step,
                    // matched by the servoskull unselect step in HideUI.
                    AppendStep(new StepHUDINodeSelectServoskull(info.GetTarget()));
                }
            }
        }

        private void HideUI()
        {
            // hud
            AppendStep(new StepHUDObjectHide("Aggro"));
            if (search != null)
            {
                AppendStep(new StepHUDGridRadiusNodeHide(search.GetNodes()));
            }
            // Force-hides the caster's text info regardless of whether a search exists.
            AppendStep(new StepHUDINodeTextInfoForceHide(item));
            if (search != null)
            {
                foreach (TargetDestroyableInfo info in search.GetTargets())
                {
                    AppendStep(new StepHUDINodeUnSelectServoskull(info.GetTarget()));
                }
            }
        }
    }
}
