/*
 * Prepares a battle's turn order by applying a GameEffectTurnClear to the battle's TurnManager. It
 * adds no presentation steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleStart : Action
    {
        public ActionBattleStart() : base()
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectTurnClear(BattleManager.TurnManager));
        }

        public override void ManageSteps()
        {
            //Nothing
        }
    }
}
