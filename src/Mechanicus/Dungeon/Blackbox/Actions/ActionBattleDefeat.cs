/*
 * Ends a battle in defeat. The game effect sets the battle state to DEFEAT. The steps wait half a
 * second, stop the battle music over three seconds and then show the defeat turn banner.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{

    public class ActionBattleDefeat : Action
    {
        public ActionBattleDefeat() : base()
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectBattleStateSet(BattleManager.battleData, BattleManager.STATE.DEFEAT));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepWait(0.5f));

            // This is called directly rather than appended as a step, so the two-second ambiance
            // fade starts when the steps are built, not after the wait.
            AssetLibrary.Get<SoundLibrary>().StopAmbiance(2f);

            AppendStep(new StepFmodEventInstanceStopBattleMusic(3f));

            AppendStep(new StepUITurnDefeatShow());
        }
    }
}
