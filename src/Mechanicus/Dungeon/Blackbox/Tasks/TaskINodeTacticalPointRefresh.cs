/*
 * Holds two tasks on a tactical point collectable node. The refresh task asks the collection
 * constraint whether the node can be collected. If it can, the node is enabled and its HUD
 * tactical point bar is shown; if not, the node is disabled and the bar is hidden. The try-collect
 * task walks the player's active, alive controllable nodes and keeps the hackers that list this
 * node among their collectables. It runs a collect task for each hacker whose collectable amount
 * is non-zero.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    // Refresh BarTacticalPoint on HUD. Also reveal the nodeTPCollectable if the player can collect it.
    public class TaskINodeTacticalPointRefresh : TaskINodeTacticalPointItem
    {
        public TaskINodeTacticalPointRefresh(INodeTacticalPointCollectable node) : base(node)
        {
        }

        public override IEnumerator Execute()
        {
            if (SearchINodeTacticalPointCollectableConstraints.CanBeCollected(item))
            {
                AddAction(new ActionINodeTacticalPointCollectableEnable(item));
                AppendStep(new StepHUDTacticalPointBarShow(item));
            }
            else
            {
                AddAction(new ActionINodeTacticalPointCollectableDisable(item));
                AppendStep(new StepHUDTacticalPointBarHide(item));
            }

            yield break;
        }
    }

    // Collect the nodeTacticalPointNodeTPCollectable in the room by the player.
    public class TaskINodeTacticalPointTryCollect : TaskINodeTacticalPointItem
    {
        public TaskINodeTacticalPointTryCollect(INodeTacticalPointCollectable node) : base(node)
        {
        }

        public override IEnumerator Execute()
        {
            // The constraint is tested once before the loop; if it fails, no hacker is considered
            // and nothing is collected.
            if (!SearchINodeTacticalPointCollectableConstraints.CanBeCollected(item)) yield break;
            foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
            {
                // The pattern match both skips non-hackers and binds the hacker used for the
                // amount and the collect task.
                if (!(nodeControllable is INodeHacker nodeHacker)) continue;
                if (!SearchINodeControllableFactory.GetNodeCollectables(nodeControllable).Contains(item)) continue;
                var nbTacticalPoint = SearchINodeTacticalPointCollectableConstraints.GetTacticalPointCollectable(nodeHacker, item);
                // A zero amount means this hacker gains nothing, so no collect task is started for
                // it.
                if (nbTacticalPoint == 0) continue;
                // Each collect task is awaited before the next hacker is examined, so collections
                // run one after another.
                yield return Execute(new TaskINodeTacticalPointCollect(item, nodeHacker, nbTacticalPoint));
            }
        }
    }
}
