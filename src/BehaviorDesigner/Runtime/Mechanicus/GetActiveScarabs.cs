/*
 * Fills a shared list with the game objects of the player's AI-playable units that are NodeScarabs
 * instances, and fails when none are found. OnStart empties the list, so each run of the task
 * rebuilds it from scratch.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Character")]
    public class GetActiveScarabs : ConditionalPlayer
    {
        public SharedGameObjectList sharedActiveNodeControllables = new SharedGameObjectList();

        public override void OnStart()
        {
            base.OnStart();
            sharedActiveNodeControllables.Value.Clear();
        }

        public override TaskStatus OnUpdate()
        {
            var targets = SearchINodeControllableFactory.GetAllAiCanPlay(player);
            foreach (var target in targets)
            {
                // Units that are neither NodeScarabs nor derived from it are skipped.
                if (!(target is NodeScarabs))
                {
                    continue;
                }
                sharedActiveNodeControllables.Value.Add(target.Get()
                    .gameObject);
            }

            if (sharedActiveNodeControllables.Value == null ||
                sharedActiveNodeControllables.Value.Count == 0)
            {
                return TaskStatus.Failure;
            }

            return TaskStatus.Success;
        }
    }
}
