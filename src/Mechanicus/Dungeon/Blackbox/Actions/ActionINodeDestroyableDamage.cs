/*
 * Builds the presentation for one hit landing on a destroyable node. It totals the hit's values,
 * raises a static notification, then fills a single floating-text step with damage, critical,
 * armor-break, acid and burn lines and optional Techpriest remarks. ManageGameEffects does nothing
 * here, but ManageSteps applies the attacker's armor-breaker buffs to the node and measures the
 * armor before and after to report the change. The text step is queued once, after every line is
 * set. The method ends with health-bar, character-panel and turn-list refresh steps built from the
 * node's life as it stands when the steps are created.
 */
using Mechanicus;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableDamage : ActionINodeDestroyable
    {
        private readonly IHitInfo hitInfo;
        private readonly ISkill skill;
        /// <summary>
        /// When true, suppresses the random Techpriest remarks, both those added to the target's
        /// text and the separate remark over an attacking Techpriest.
        /// </summary>
        private bool disableDialog;
        /// <summary>
        /// When true, the assembled text step is never queued, so the damage, critical, armor and
        /// buff lines are all dropped, while their sounds and the refresh steps are still appended.
        /// </summary>
        private bool disableDialogDamage;
        /// <summary>
        /// Static, so every subscriber hears every damage action in the battle; it receives the
        /// summed damage, the hit node and the hit info before any step is queued.
        /// </summary>
        public static event System.Action<int, INodeDestroyable, IHitInfo> OnUnitDamaged;
        public ActionINodeDestroyableDamage(INodeDestroyable nodeDestroyable, IHitInfo hitInfo, ISkill skill) : base(nodeDestroyable)
        {
            this.hitInfo = hitInfo;
            this.skill = skill;
        }
        /// <summary>
        /// Fluent setter returning this so it can be chained onto the constructor.
        /// </summary>
        public ActionINodeDestroyableDamage SetDisableDialog(bool value)
        {
            disableDialog = value;
            return this;
        }
        public ActionINodeDestroyableDamage SetDisableDialogDamage(bool value)
        {
            disableDialogDamage = value;
            return this;
        }
        public override void ManageGameEffects() { }
        public override void ManageSteps()
        {
            // Sums every entry of the hit's value map, e.g. values 3 and 2 give 5; an empty map
            // gives 0.
            int damage = 0;
            foreach (int value in hitInfo.GetValues().Values)
            {
                damage += value;
            }
            if (OnUnitDamaged != null)
            {
                OnUnitDamaged(damage, item, hitInfo);
            }
            // The node formats its own damage text from the hit and the total.
            string damages = item.GetDamages(hitInfo, damage);
            // One text step gathers every line for the target and is appended only near the end,
            // so the lines below all land in the same popup.
            StepHUDINodeTextInfoShow stepHUDINodeTextInfoShow = new StepHUDINodeTextInfoShow(item, 2.5f);
            // Untyped hits show no damage line; a typed hit totalling 0 also plays the absorbed
            // sound.
            if (hitInfo.GetDamageType() != DamageConstant.DAMAGE_TYPE.NONE)
            {
                stepHUDINodeTextInfoShow.SetLineDamage(damages, hitInfo.GetDamageType());
                if (damage == 0)
                {
                    AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_DamageAbsorbed"));
                }
            }
            if (hitInfo.GetHitType() == DamageConstant.HIT_TYPE.HIT_CRITICAL)
            {
                stepHUDINodeTextInfoShow.SetLine(I2.Loc.ScriptLocalization.HUD.ActionCritical, Color.red);
                AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_Critical_2d"));
            }
            // A hurt or killed Techpriest comments only when its attacker is farther than 3 by
            // this distance and did not hit itself.
            float distance = BattleGameplayConfig.GetDistance(
                            hitInfo.GetInfo().Source,
                            item);
            if (!disableDialog && distance > 3f && item is NodeTechpriest && hitInfo.GetInfo().Source != item)
            {
                // The death check reads the node's current life. Each branch fires half the time
                // because Random.Range(0, 2) on ints excludes 2, and the list lookup picks
                // uniformly among its entries, currently one.
                if (SearchINodeDestroyableConstraints.Dead(item))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        List<string> remarks = new List<string>();
                        remarks.Add(I2.Loc.ScriptLocalization.Battle_Dialog.TP_Killed_1);
                        string remark = remarks[UnityEngine.Random.Range(0, remarks.Count)];
                        stepHUDINodeTextInfoShow.SetLine(remark, ColorConstant.msgActionStandard);
                    }
                }
                else if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    List<string> remarks = new List<string>();
                    remarks.Add(I2.Loc.ScriptLocalization.Battle_Dialog.TP_Hurt_1);
                    string remark = remarks[UnityEngine.Random.Range(0, remarks.Count)];
                    stepHUDINodeTextInfoShow.SetLine(remark, ColorConstant.msgActionStandard);
                }
            }
            if (hitInfo.HasHit())
            {
                // Armor breaking only happens when the attacker can carry buffs.
                INodeBuffable nodeBuffable = hitInfo.GetInfo().Source as INodeBuffable;
                if (nodeBuffable != null)
                {
                    int physicalDecrease = 0;
                    int energyDecrease = 0;
                    // Armor is read from the hit's target before and after every BuffArmorBreaker
                    // is applied to the node. The differences, e.g. physical 5 before and 3 after
                    // gives 2, overwrite the sums of the buff fields as the reported decreases.
                    int energeticArmor = hitInfo.GetInfo().GetTarget().GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC);
                    int physicalArmor = hitInfo.GetInfo().GetTarget().GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL);
                    foreach (BuffArmorBreaker armorBreaker in nodeBuffable.GetBuffs().Gets<BuffArmorBreaker>())
                    {
                        armorBreaker.Apply(item);
                        physicalDecrease += armorBreaker.physicalDecrease;
                        energyDecrease += armorBreaker.energyDecrease;
                    }
                    energeticArmor -= hitInfo.GetInfo().GetTarget().GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC);
                    physicalArmor -= hitInfo.GetInfo().GetTarget().GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL);
                    physicalDecrease = physicalArmor;
                    energyDecrease = energeticArmor;
                    // The line, sound and health refresh are added only when either measured armor
                    // change is non-zero.
                    if (energyDecrease != 0 || physicalDecrease != 0)
                    {
                        stepHUDINodeTextInfoShow.SetLine(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Break_Armors, new object[] { physicalDecrease, energyDecrease }), Color.white);
                        AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_FIGHT/M_UI_fight_MachineSpirit_MinimumDamage"));
                        AppendStep(new StepHUDINodeDestroyableHealthRefresh(item));
                    }
                }
                // Acid and burn lines come from the buffs that the skill's target behaviour would
                // grant, not from buffs already on the target, and both can appear for one hit.
                if (skill != null)
                {
                    SkillBehaviourTargetBuffable skillBehaviourTargetBuffable = skill.Get<SkillBehaviourTargetBuffable>();
                    if (skillBehaviourTargetBuffable != null)
                    {
                        if (skillBehaviourTargetBuffable.GetBuff<BuffAcid>() != null)
                        {
                            stepHUDINodeTextInfoShow.SetLine(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Skill.AcidBuff, new object[0]), new Color(0.12f, 0.8f, 0.12f));
                            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_Acid_Damage_2d"));
                        }
                        if (skillBehaviourTargetBuffable.GetBuff<BuffBurn>() != null)
                        {
                            stepHUDINodeTextInfoShow.SetLine(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Skill.BurnBuff, new object[0]), new Color(0.89f, 0.54f, 0.1f));
                            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_Burn_Damage_2d"));
                        }
                    }
                }
            }
            if (!disableDialogDamage)
            {
                AppendStep(stepHUDINodeTextInfoShow.SetInstant());
            }
            // A second remark is shown over the attacking Techpriest as its own step, after the
            // target's text; it is a kill remark when the target is now dead.
            if (!disableDialog && hitInfo.GetInfo().Source is NodeTechpriest && hitInfo.GetInfo().Source != hitInfo.GetInfo().GetTarget())
            {
                if (SearchINodeDestroyableConstraints.Dead(item))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        List<string> remarks = new List<string>();
                        remarks.Add(I2.Loc.ScriptLocalization.Battle_Dialog.TP_KillTarget_1);
                        string remark = remarks[UnityEngine.Random.Range(0, remarks.Count)];
                        AppendStep(new StepHUDINodeTextInfoShow(hitInfo.GetInfo().Source, 2.5f).SetLine1(remark, ColorConstant.msgActionStandard));
                    }
                }
                else if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    List<string> remarks = new List<string>();
                    remarks.Add(I2.Loc.ScriptLocalization.Battle_Dialog.TP_MeleeAttackPreHit_1);
                    remarks.Add(I2.Loc.ScriptLocalization.Battle_Dialog.TP_RangeAttackHit_1);
                    string remark = remarks[UnityEngine.Random.Range(0, remarks.Count)];
                }
            }
            // Pushes health and both armors, each with its maximum, to the node's bar instantly.
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH), item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)).SetInstant());
            // Only Mechanicus units refresh the character panel; the as-cast yields null for a
            // node that is not INodePlayable.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }
}
