/*
 * Collects the game object of every unit the player's AI can play into a shared list. When the
 * dungeon library defines a unit order, the list follows that order. The task fails when the list
 * ends up empty.
 */
using System.Linq;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Character")]
    public class GetActiveINodeControllable : ConditionalPlayer
    {
        public SharedGameObjectList sharedActiveNodeControllables = new SharedGameObjectList();

        public override void OnStart()
        {
            base.OnStart();
            // Cleared on each start so entries from an earlier run are not kept, because OnUpdate
            // only appends.
            sharedActiveNodeControllables.Value.Clear();
        }

        public override TaskStatus OnUpdate()
        {
            var targets = SearchINodeControllableFactory.GetAllAiCanPlay(player)
                .ToList();

            var unitOrder = ZenveVik.AssetLibrary.AssetLibrary.Get<DungeonLibrary>()
                .unitOrder;
            if (unitOrder != null)
            {
                // The order is applied only when the library defines one; otherwise the search's
                // own order is kept.
                targets = unitOrder.Order(targets);
            }

            foreach (var target in targets)
            {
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
