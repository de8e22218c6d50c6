/*
 * Drains the player's whole current tactical point pool for the Mhelob lord skill. It queues the
 * ability name, steal VFX, caster animation and buff VFX. Then it shows a loss label with the
 * amount, adds the spend action, and waits for the timeline to empty.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordMhelobCollectCognitionExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillLordMhelobCollectCognitionExecute()
            : base()
        {
        }

        public TaskSkillLordMhelobCollectCognitionExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
            : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // The pool is read once, so the label and the spend use the same number; 7 points
            // shows a loss of 7 and spends 7.
            int nbCollected = DungeonManager.GetMechanicus().data.tacticalPoint;

            AppendStep(new StepHUDINodeTextInfoShow(item, 1.5f)
                               .SetLine2(ScriptLocalization.HUD.ReclaimProtocol, Color.white));

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().mhelobCognitionSteal, item.GetCenterPosition()));

            AppendStep(new StepINodeAnimateStateFactory(item, Config.NodeConfig.TRIGGER.Special_Ability, true));

            AppendStep(new StepWait(1f));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));

            AppendStep(new StepHUDINodeTextInfoShow(item, 1.5f)
                            .SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Lose_Cognition, nbCollected), ColorConstant.cognitionUIColor));
            // With a pool of zero, the label still appears and zero is spent.
            AddAction(new ActionNodePlayerTacticalPointSpend(DungeonManager.GetMechanicus(), null, nbCollected, false));


            AppendStep(new StepWait(1.5f));
            // Returns only after every queued step, including the final 1.5-second wait, has
            // played.
            yield return WaitUntilTimelineEmpty.Default;
        }
    }
}
