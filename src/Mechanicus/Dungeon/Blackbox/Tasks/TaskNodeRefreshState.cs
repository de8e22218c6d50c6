/*
 * Re-syncs a node's derived state. Xeno-tech buff holders reveal the life of nearby enemies, and
 * all xeno-tech holders can optionally be refreshed as well before the base run. The capability
 * handlers move following servoskulls, update life, reactivate area triggers, refresh death-mark
 * overwatch and rebuild spawn-area tiles.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeRefreshState : TaskNode, IExecuteINodeControllable, IExecuteINodeDestroyable, 
		IExecuteIAreaTrigger, IExecuteNodeNecronDeathMark, IExecuteIAreaSpawn
	{
		private bool refreshNoosphere;
		/// <summary>
		/// When true, every active xeno-tech holder also gets a refresh of its own.
		/// </summary>
		private readonly bool refreshAllXenoTechBuff;

		public TaskNodeRefreshState(Node node, bool refreshNoosphere = true, bool refreshAllXenoTechBuff = false) : base(node)
		{
			this.refreshNoosphere = refreshNoosphere;
			this.refreshAllXenoTechBuff = refreshAllXenoTechBuff;
		}

		public override IEnumerator Execute()
		{
			if (refreshNoosphere)
			{
				yield return CheckXenoTech();
			}

			if (refreshAllXenoTechBuff)
			{
				foreach (INodeBuffable nodeBuffable in SearchINodeBuffableFactory.GetAllActive())
				{
					if (nodeBuffable.GetBuffs().Has<BuffXenoTech>())
					{
						// The nested refresh passes false, so it does not scan all holders again.
						yield return Execute(new TaskNodeRefreshState(nodeBuffable.Get(), true, false));
					}
				}
			}
			yield return base.Execute();
		}

		private IEnumerator CheckXenoTech()
		{
			var nodeBuffable = item.GetComponent<INodeBuffable>();
			if (nodeBuffable == null)
				yield break;
			var xenotech = nodeBuffable.GetBuffs().Get<BuffXenoTech>();
			if (xenotech == null)
				yield break;

			// Enemies that have been in the main noosphere are skipped.
			foreach (INodeDestroyable ee in SearchINodeDestroyableFactory.GetAllEnemyActive(DungeonManager.GetMechanicus().GetPlayer()))
			{
				if (ee == null || ee.HasBeenInMainNoosphere)
					continue;

				// The closest pair of tiles sets the distance. A tile at (0,0,0) and one at
				// (3,0,4) are 5 apart, so with radius 5 the enemy's life is revealed, because the
				// check includes the boundary.
				float minDistance = float.MaxValue;
				foreach (ZenveVik.PathFinding.GridNode nodeFrom in nodeBuffable.GetGridNodes())
				{
					foreach (ZenveVik.PathFinding.GridNode nodeTo in ee.GetGridNodes())
					{
						float distCalc = Vector3.Distance(nodeFrom.Position, nodeTo.Position);
						if (distCalc < minDistance)
							minDistance = distCalc;
					}
				}

				if (minDistance <= xenotech.radius)
				{
					AddAction(new ActionINodeDestroyableRevealLife(ee, false).SetInstant());
				}
			}
		}

		IEnumerator IExecute<INodeControllable>.Execute(INodeControllable node)
		{
			foreach (NodeServoskull nodeServoskull in SearchNodeServoskullFactory.GetAll())
			{
				// Servoskulls following this unit are moved to its position, then given their own
				// full refresh with default settings.
				if (nodeServoskull.data.Follow == node.Get())
				{
					AddAction(new ActionNodeServoskullTeleport(nodeServoskull, node.Position, true));
					yield return Execute(new TaskNodeRefreshState(nodeServoskull.Node));
				}
			}
		}
		
		IEnumerator IExecute<INodeDestroyable>.Execute(INodeDestroyable node)
		{
			yield return Execute(new TaskINodeDestroyableUpdateLife(node));
		}
		
		IEnumerator IExecute<IAreaTrigger>.Execute(IAreaTrigger node)
		{
			yield return Execute(new TaskIAreaTriggerActive(node));
		}
		
		IEnumerator IExecute<NodeNecronDeathMark>.Execute(NodeNecronDeathMark node)
		{
			yield return Execute(new TaskNodeNecronDeathMarkOverwatchRefresh(node));
		}
		
		IEnumerator IExecute<IAreaSpawn>.Execute(IAreaSpawn node)
		{
			AddAction(new ActionIAreaSpawnRefreshGridNode(node));
			yield break;
		}
	}
}
