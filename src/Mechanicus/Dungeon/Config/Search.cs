/*
 * Holds one readonly container per kind of dungeon node, created once when the class is first used
 * and shared by every caller through these static fields. Clean and Clear both forward to all
 * twenty-five containers, listed in the same order as the fields. A container added here must also
 * be added to both methods, or its entries will outlive a Clean or a Clear.
 */
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Config
{
    /// <summary>
    /// Registries of the dungeon's nodes: each node adds itself when it spawns and removes itself
    /// when it despawns; the Search helpers read them back.
    /// </summary>
    public static class Search
    {
        /// <summary>
        /// Static initialisers run in field order before the class is first used. Because the
        /// fields are readonly, the container objects are never swapped, so a reference kept by a
        /// caller stays the live registry, and the only way to empty one is its own Clear.
        /// </summary>
        public static readonly SearchNodeContainer Nodes = new SearchNodeContainer();
        public static readonly SearchINodeDestroyableContainer INodeDestroyables = new SearchINodeDestroyableContainer();
        public static readonly SearchINodeSaveableContainer INodeSaveables = new SearchINodeSaveableContainer();
        public static readonly SearchINodeSkillableContainer INodeSkillables = new SearchINodeSkillableContainer();
        public static readonly SearchINodeBuffableContainer INodeBuffables = new SearchINodeBuffableContainer();
        public static readonly SearchINodeTacticalPointCollectableContainer INodeTacticalPointCollectables = new SearchINodeTacticalPointCollectableContainer();
        public static readonly SearchINodeNoospherableContainer INodeNoospherables = new SearchINodeNoospherableContainer();
        public static readonly SearchINodeInteractiveContainer INodeInteractives = new SearchINodeInteractiveContainer();
        public static readonly SearchINodeAwakableContainer INodeAwakables = new SearchINodeAwakableContainer();
        public static readonly SearchINodeControllableContainer INodeControllables = new SearchINodeControllableContainer();
        public static readonly SearchINodeContainerContainer INodeContainers = new SearchINodeContainerContainer();
        public static readonly SearchIRoomItemContainer IRoomItems = new SearchIRoomItemContainer();
        public static readonly SearchNodeBarrierContainer NodeBarriers = new SearchNodeBarrierContainer();
        public static readonly SearchNodeBarrierWallContainer NodeBarrierWalls = new SearchNodeBarrierWallContainer();
        public static readonly SearchIPlatformContainer IPlatforms = new SearchIPlatformContainer();
        public static readonly SearchFlyingPlatformContainer FlyingPlatforms = new SearchFlyingPlatformContainer();
        public static readonly SearchLivingMetalContainer LivingMetals = new SearchLivingMetalContainer();
        public static readonly SearchAreaSpawnEnemyContainer AreaSpawnEnemies = new SearchAreaSpawnEnemyContainer();
        public static readonly SearchIAreaSpawnContainer IAreaSpawns = new SearchIAreaSpawnContainer();
        public static readonly SearchIAreaTriggerContainer IAreaTriggers = new SearchIAreaTriggerContainer();
        public static readonly SearchNodeNecronPropsContainer NodeNecronProps = new SearchNodeNecronPropsContainer();
        public static readonly SearchNodeScarabsContainer NodeScarabs = new SearchNodeScarabsContainer();
        public static readonly SearchNodeScarabsTrapContainer NodeScarabsTrap = new SearchNodeScarabsTrapContainer();
        public static readonly SearchNodeServoskullContainer NodeServoskull = new SearchNodeServoskullContainer();
        /// <summary>
        /// NodeThrones is the last field and also the last call in both Clean and Clear, which
        /// makes it easy to check that a new field was appended to all three lists.
        /// </summary>
        public static readonly SearchNodeThroneContainer NodeThrones = new SearchNodeThroneContainer();

        /// <summary>
        /// Drops the destroyed objects that were never removed.
        /// </summary>
        public static void Clean()
        {
            // Every container is cleaned by its own call; nothing here loops over a collection of
            // them, so a container left out of these lines keeps the destroyed objects it holds.
            Nodes.Clean(); INodeDestroyables.Clean(); INodeSaveables.Clean(); INodeSkillables.Clean(); INodeBuffables.Clean();
            INodeTacticalPointCollectables.Clean(); INodeNoospherables.Clean(); INodeInteractives.Clean(); INodeAwakables.Clean();
            INodeControllables.Clean(); INodeContainers.Clean(); IRoomItems.Clean(); NodeBarriers.Clean(); NodeBarrierWalls.Clean();
            IPlatforms.Clean(); FlyingPlatforms.Clean(); LivingMetals.Clean(); AreaSpawnEnemies.Clean(); IAreaSpawns.Clean();
            IAreaTriggers.Clean(); NodeNecronProps.Clean(); NodeScarabs.Clean(); NodeScarabsTrap.Clean(); NodeServoskull.Clean();
            NodeThrones.Clean();
        }

        /// <summary>
        /// Unlike Clean, which only drops destroyed objects, Clear calls each container's own
        /// Clear; it reaches the same twenty-five containers as Clean.
        /// </summary>
        public static void Clear()
        {
            // The calls follow the field order, so comparing these lines with the field list one
            // by one shows whether any container was missed.
            Nodes.Clear(); INodeDestroyables.Clear(); INodeSaveables.Clear(); INodeSkillables.Clear(); INodeBuffables.Clear();
            INodeTacticalPointCollectables.Clear(); INodeNoospherables.Clear(); INodeInteractives.Clear(); INodeAwakables.Clear();
            INodeControllables.Clear(); INodeContainers.Clear(); IRoomItems.Clear(); NodeBarriers.Clear(); NodeBarrierWalls.Clear();
            IPlatforms.Clear(); FlyingPlatforms.Clear(); LivingMetals.Clear(); AreaSpawnEnemies.Clear(); IAreaSpawns.Clear();
            IAreaTriggers.Clear(); NodeNecronProps.Clear(); NodeScarabs.Clear(); NodeScarabsTrap.Clear(); NodeServoskull.Clear();
            NodeThrones.Clear();
        }
    }
}
