/*
 * Starts a new battle by installing a fresh BattleData, marking it IN_PROGRESS and copying in the
 * current room's battle template and room data. It appends no steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleLaunch : Action
    {
        public ActionBattleLaunch() : base()
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectSetBattle(new BattleData()));
            // These effects read BattleManager.battleData when they are built, after
            // GameEffectSetBattle above has been applied, so they must stay below it.
            Apply(new GameEffectBattleStateSet(BattleManager.battleData, BattleManager.STATE.IN_PROGRESS));
            Apply(new GameEffectBattleTemplateSet(BattleManager.battleData, BattleManager.room.template.data.template));
            Apply(new GameEffectBattleRoomDataSet(BattleManager.battleData, BattleManager.room.roomData));
        }

        public override void ManageSteps()
        {
            //Nothing
        }
    }
}
