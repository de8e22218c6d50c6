/*
 * Ends a battle in victory. The game effect sets the battle state to VICTORY. The steps wait half
 * a second, stop the battle music over three seconds and show the victory banner.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleVictory : Action
    {
        public ActionBattleVictory() : base()
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectBattleStateSet(BattleManager.battleData, BattleManager.STATE.VICTORY));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepWait(0.5f));

            // This is called directly, not queued, so the ambiance fade begins when the steps are
            // built.
            AssetLibrary.Get<SoundLibrary>().StopAmbiance(2f);

            AppendStep(new StepFmodEventInstanceStopBattleMusic(3f));

            // The banner text comes from the room template's last objective; with no objective,
            // the generic victory banner text is used.
            ObjectiveBattle objectiveBattle = BattleManager.room.template.data.GetLastObjective();
            if (objectiveBattle != null)
            {
                AppendStep(new StepUITurnVictoryShow(objectiveBattle.GetVictoryBannerText()));
            }
            else
            {
                AppendStep(new StepUITurnVictoryShow(ScriptLocalization.UI.BannerVictory));
            }
        }
    }
}
