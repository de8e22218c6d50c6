/*
 * Checks on the player node and on the shared mechanicus data. They compare tactical points with
 * costs and with the cognition gauge size, decide room visibility from visited room positions, and
 * read the necron initiative for the next battle.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Constraint belong to NodePlayerPerception
    /// </summary>
    public static class SearchNodePlayerConstraints
    {
        public static bool HasTacticalPoint(this NodePlayer nodePlayer, int point)
        {
            // The comparison is inclusive: with 3 tactical points, a cost of 3 passes.
            return nodePlayer.data.tacticalPoint >= point;
        }

        public static bool CanViewRoom(NodePlayer nodePlayer, RoomTile roomTile)
        {
            if (!nodePlayer.data.visitedRooms.Contains(roomTile.GetPosition()))
                return false;

            return true;
        }

        public static bool CanViewRoomEvents(NodePlayer nodePlayer, RoomTile roomTile)
        {
            if (!nodePlayer.data.visitedRooms.Contains(roomTile.GetPosition()))
                return false;

            return true;
        }

        public static int GetEmptyCognition()
        {
            // Free slots are the gauge size minus the current points; for example, 10 - 7 = 3.
            return SaveManager.Get().dataArk.tech.GetCognitionGaugeSize() - DungeonManager.GetMechanicus().data.tacticalPoint;
        }
        public static bool IsCognitionGaugeFull()
        {
            // True only when exactly zero free slots remain.
            if(GetEmptyCognition() == 0)
            { return true; }
            else
            { return false; }
            
        }
        public static bool IsCognitionGaugeEmpty()
        {
            if(DungeonManager.GetMechanicus().data.tacticalPoint == 0)
            { return true; }
            else
            { return false; }
        }

        public static int GetInitiative()
        {
            // Returns -1, 0 or 1. A negative stored value takes priority over the necron buff, so
            // -2 with the buff still gives -1. Otherwise the buff or any positive value gives 1.
            if (DungeonManager.GetMechanicus().data.necronInitiativeInNextBattle < 0)
                return -1;

            if (((INodeBuffable)DungeonManager.GetNecron()).GetBuffs().Has<Dungeon.Data.Buffs.BuffDungeonModifierNecronInitiative>())
                return 1;

            if (DungeonManager.GetMechanicus().data.necronInitiativeInNextBattle > 0)
                return 1;

            return 0;
        }
    }
}
