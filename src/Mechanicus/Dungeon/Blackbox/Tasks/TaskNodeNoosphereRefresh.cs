/*
 * Recomputes noosphere coverage after a controllable node changes, then updates which Necron nodes
 * are inside it. When the node belongs to Mechanicus, its own ranges are recalculated, the
 * player-wide main and weak tile sets are rebuilt from all active, living Mechanicus units, and
 * every active Necron node is rechecked. A Necron node is then also checked against the updated
 * sets. Entry and exit are delegated to the enter and exit tasks.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeNoosphereRefresh : TaskItem<Node>
	{
		private INodeControllable nodeControllable;

		public TaskNodeNoosphereRefresh(Node node) : base(node)
		{
		}

		public override IEnumerator Execute()
		{
			nodeControllable = item.GetComponent<INodeControllable>();
			// Nodes without the controllable capability are left unchanged.
			if (nodeControllable == null)
				yield break;

			yield return RefreshNoosphere();

			// The Necron check runs after the refresh, so it sees the player range sets as just
			// rebuilt.
			if (!nodeControllable.IsNecron())
				yield break;
			
			yield return CheckNecron(nodeControllable);
		}

		private IEnumerator RefreshNoosphere()
		{
			// Only Mechanicus units project a noosphere; for other owners the shared sets stay as
			// they are.
			if (nodeControllable.GetNodePlayer() != DungeonManager.GetMechanicus())
            {
	            yield break;
            }
            
            var newMainRange = SearchINodeControllableConstraints.GetMainNoosphereRange(nodeControllable);
            var newWeakRange = SearchINodeControllableConstraints.GetWeakNoosphereRange(nodeControllable);
            // This node's own ranges are set first, so the union below includes its new coverage.
            AddAction(new ActionINodeControllableNoosphereRangeSet(nodeControllable, newMainRange, newWeakRange));
            
            var newMainNoosphereRange = new HashSet<ZenveVik.PathFinding.GridNode>();
            var newWeakNoosphereRange = new HashSet<ZenveVik.PathFinding.GridNode>();
            IList<INodeControllable> nodeControllables = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());
            foreach (INodeControllable node in nodeControllables)
            {
                newMainNoosphereRange.UnionWith(node.GetMainNoosphereRange());
            }
            
            foreach (INodeControllable node in nodeControllables)
            {
	            newWeakNoosphereRange.UnionWith(node.GetWeakNoosphereRange());
            }

            // Removing main tiles from the weak set keeps the two sets disjoint. A tile covered as
            // main by one unit and as weak by another counts only as main.
            newWeakNoosphereRange.ExceptWith(newMainNoosphereRange);
            AddAction(new ActionNodePlayerNoosphereRangeSet(nodeControllable.GetNodePlayer(), newMainNoosphereRange, newWeakNoosphereRange));

            yield return CheckNecrons();
        }

        private IEnumerator CheckNecrons()
        {
	        IList<INodeNoospherable> nodeNoospherables = SearchINodeNoospherableFactory.GetAllActive(DungeonManager.GetNecron().GetPlayer());
	        foreach (INodeNoospherable node in nodeNoospherables)
	        {
		        yield return CheckNecron(node);
	        }
        }

        private IEnumerator CheckNecron(INodeNoospherable node)
        {
	        NodePlayer mechanicusPlayer = DungeonManager.GetMechanicus();
	        // A node flagged in either range leaves only when none of its tiles lies in either
	        // player set. A single covered tile keeps it in.
	        if (node.InMainNoosphereRange || node.InWeakNoosphereRange)
	        {
		        bool outOfRange = true;
		        foreach (ZenveVik.PathFinding.GridNode gridNode in node.GetGridNodes())
		        {
			        if (mechanicusPlayer.data.mainNoosphereRange.Contains(gridNode))
			        {
				        outOfRange = false;
				        break;
			        }

			        if (mechanicusPlayer.data.weakNoosphereRange.Contains(gridNode))
			        {
				        outOfRange = false;
				        break;
			        }
		        }

		        if (outOfRange)
		        {
			        // After exiting, the node gets no entry check.
			        yield return Execute(new TaskNodeNoosphereExit(node.Get()));
			        yield break;
		        }
	        }

	        bool inRange = false;
	        bool inMainRange = true;
	        // Any tile in the main range counts as main; the loop stops only at the first main tile,
	        // so tile order does not decide when both occur.
	        foreach (ZenveVik.PathFinding.GridNode gridNode in node.GetGridNodes())
	        {
		        if (mechanicusPlayer.data.mainNoosphereRange.Contains(gridNode))
		        {
			        inRange = true;
			        inMainRange = true;
			        break;
		        }

		        if (mechanicusPlayer.data.weakNoosphereRange.Contains(gridNode))
		        {
			        inRange = true;
			        inMainRange = false;
		        }
	        }

	        if (inRange)
	        {
		        // Enter also runs for nodes that were already inside; its captured earlier flags
		        // decide which effects repeat.
		        yield return Execute(new TaskNodeNoosphereEnter(inMainRange, node.Get()));
	        }
        }
    }
}
