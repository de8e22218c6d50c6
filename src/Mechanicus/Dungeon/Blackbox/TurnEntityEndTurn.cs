/*
 * Round-ending slot: initiative int.MinValue + 1000 sorts it after ordinary entities while leaving
 * room to subtract a list index without overflow; it has only a main task and is hidden from the
 * timeline.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Blackbox
{
    public class TurnEntityEndTurn : TurnEntity
    {
        public TurnEntityEndTurn() : base(int.MinValue + 1000) { }

        protected override Task GetTaskBegin()
        {
            return null;
        }

        protected override Task GetTask()
        {
            return new TaskBattleTurnEntityEndTurn(this);
        }

        protected override Task GetTaskEnd()
        {
            return null;
        }

        protected override bool DisplayInTimeline()
        {
            return false;
        }
    }
}
