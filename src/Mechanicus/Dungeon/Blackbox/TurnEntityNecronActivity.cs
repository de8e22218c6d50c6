/*
 * System slot with initiative int.MaxValue - 1000, above the reinforcement slot's int.MaxValue -
 * 2000, so it sorts first; it produces only a main task.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Blackbox
{
    public class TurnEntityNecronActivity : TurnEntity
    {
        public TurnEntityNecronActivity() : base(int.MaxValue - 1000) { }

        protected override Task GetTaskBegin()
        {
            return null;
        }

        protected override Task GetTask()
        {
            return new TaskBattleTurnEntityNecronActivity(this);
        }

        protected override Task GetTaskEnd()
        {
            return null;
        }
    }
}
