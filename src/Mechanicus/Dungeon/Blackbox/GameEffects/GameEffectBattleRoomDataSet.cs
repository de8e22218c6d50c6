/*
 * Replaces the battle data's roomData with the room data captured at construction when Apply runs,
 * so the last effect applied decides which room data is kept.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectBattleRoomDataSet : GameEffectItem<BattleData>
    {
        private RoomData roomData;

        public GameEffectBattleRoomDataSet(BattleData battleData, RoomData roomData) : base(battleData)
        {
            this.roomData = roomData;
        }

        public override void Apply()
        {
            item.roomData = roomData;
        }
    }
}
