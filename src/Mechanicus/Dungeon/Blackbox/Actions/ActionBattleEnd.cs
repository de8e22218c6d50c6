/*
 * Closes a battle. The game effect sets the Mechanicus player's Necron initiative for the next
 * battle to 0, and the only step hides the battle objectives panel.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleEnd : Action
    {
        public ActionBattleEnd() : base()
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodePlayerSetNecronInitiativeInNextBattle(DungeonManager.GetMechanicus(), 0));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepUIObjectivesHideBattle());
        }
    }
}
