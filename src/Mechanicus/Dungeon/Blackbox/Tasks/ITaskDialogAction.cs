/*
 * An instant task given a dungeon-event node and a flag that marks victory actions.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskDialogAction : ITaskInstant
    {
        void SetINodeDungeonEvent(INodeDungeonEvent nodeEvent);
        void SetIsVictoryAction(bool isVictoryAction);
    }
}
