/*
 * Turns the outcome of a single hit into timeline steps that show floating text and, sometimes, a
 * spoken reaction. On a miss or a dodge, a localized label appears over the target for 3 seconds.
 * After that, a coin flip decides whether the attacking techpriest comments on the failure, or, on
 * a miss only, whether another living techpriest of the player speaks instead. The class has no
 * game effects; everything it does is queued in ManageSteps.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Wraps an IHitInfo as its item; ManageSteps reads only its hit type.
    /// </summary>
    public class ActionHitInfo : Blackbox.GameEffects.ActionItem<IHitInfo>
    {
        
        /// <summary>
        /// Supplies both the text anchor, through GetTarget, and the speaker, through Source.
        /// </summary>
        private readonly TargetDestroyableInfo targetDestroyableInfo;
        /// <summary>
        /// Applied only to the first floating-text step of each branch; the later dialog steps are
        /// appended without a layer.
        /// </summary>
        private readonly TimelineConfig.LAYER layer;
        
        public ActionHitInfo(IHitInfo hitInfo, TargetDestroyableInfo targetDestroyableInfo,
            TimelineConfig.LAYER layer) : base(hitInfo)

        {
            this.targetDestroyableInfo = targetDestroyableInfo;
            this.layer = layer;
        }

        public override void ManageGameEffects()
        {
            
        }

        public override void ManageSteps()
        {
            // A miss has two outcomes: a label over the target, then either the attacker's line or
            // a teammate's line.
            if (item.GetHitType() == DamageConstant.HIT_TYPE.MISS)
            {
                
                AppendStep(new StepHUDINodeTextInfoShow(targetDestroyableInfo.GetTarget(), 3f).SetLine1(I2.Loc.ScriptLocalization.HUD.ActionMiss, UnityEngine.Color.white), layer);
                    
                
                // Unity's integer Random.Range excludes the upper bound, so this draws 0 or 1, a
                // 50% chance.
                if (Random.Range(0, 2) == 0)
                {
                    
                    // If the attacker is not a techpriest, this half of the coin flip adds nothing
                    // after the label.
                    if (targetDestroyableInfo.Source is NodeTechpriest)
                    {
                        var phrases = new List<string>
                        {
                            I2.Loc.ScriptLocalization.Battle_Dialog.TP_MissTarget_1,
                        };
                        // With one phrase, Random.Range(0, 1) always returns 0, so that phrase is
                        // always picked.
                        var phrase = phrases[Random.Range(0, phrases.Count)];
                        
                        // The one-second wait lets the miss label show before the attacker's line
                        // appears.
                        AppendStep(new StepWait(1f));
                        AppendStep(new StepHUDINodeTextInfoShow(targetDestroyableInfo.Source, 3f).SetLine1(phrase, ColorConstant.msgActionStandard));
                    }
                }
                else
                {
                    // Candidates are every active, alive controllable node of the player; only
                    // techpriests other than the attacker can speak.
                    var nodeControllable = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());

                    // Set once a speaker is chosen, so at most one teammate speaks per miss.
                    var useAction = false;
                    foreach (var controllable in nodeControllable)
                    {

                        if (!(controllable is NodeTechpriest))
                            continue;

                        if (controllable == this.targetDestroyableInfo.Source)
                            continue;
                        
                        // This check follows the filters, so the loop stops at the first eligible
                        // techpriest after a speaker is chosen.
                        if (useAction)
                            break;


                        // Each eligible techpriest is skipped with a one-in-three chance, so when
                        // every draw hits 0 no teammate speaks at all.
                        if (Random.Range(0, 3) == 0)
                            continue;

                        useAction = true;
                        var phrases = new List<string>
                        {
                            I2.Loc.ScriptLocalization.Battle_Dialog.TP_CPLow_Fail_1,
                            I2.Loc.ScriptLocalization.Battle_Dialog.TP_CPLow_Fail_2,
                        };
                        // Picks one of the two failure phrases with equal chance.
                        var phrase = phrases[Random.Range(0, phrases.Count)];

                        AppendStep(new StepHUDINodeTextInfoShow(controllable, 3f).SetLine1(phrase, ColorConstant.msgActionStandard));
                    }                    
                }                                    
            }

            // Checked separately from MISS; a dodge shows its own label and uses the same optional
            // attacker line, with no teammate fallback.
            if (item.GetHitType() == DamageConstant.HIT_TYPE.DODGE)
            {                                                                           
                AppendStep(new StepHUDINodeTextInfoShow(targetDestroyableInfo.GetTarget(), 3f).SetLine1(I2.Loc.ScriptLocalization.HUD.ActionDodge, UnityEngine.Color.white), layer);
                
                // Same 50% draw as the miss branch.
                if (Random.Range(0, 2) == 0)
                {
                                        
                    if (targetDestroyableInfo.Source is NodeTechpriest)
                    {
                        var phrases = new List<string>
                        {
                            I2.Loc.ScriptLocalization.Battle_Dialog.TP_MissTarget_1,
                        };
                        var phrase = phrases[Random.Range(0, phrases.Count)];
                    
                        AppendStep(new StepWait(1f));
                        AppendStep(new StepHUDINodeTextInfoShow(targetDestroyableInfo.Source, 3f).SetLine1(phrase, ColorConstant.msgActionStandard));
                    }
                }                                               
            }
        }
    }
}
