/*
 * Replaces DungeonManager.dungeonEventActionVictory with the action list captured at construction.
 * The list reference itself is stored, so later changes the caller makes to that list show there
 * too.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.DungeonEvents;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectDungeonEventActionVictorySet : GameEffect
    {
        private List<DungeonEventDialogAction> actions;

        public GameEffectDungeonEventActionVictorySet(List<DungeonEventDialogAction> actions)
        {
            this.actions = actions;
        }

        public override void Apply()
        {
            DungeonManager.dungeonEventActionVictory = actions;
        }
    }
}
