/*
 * Raises living metal walls on the cells next to the player's living tech-priests and lowers every
 * other raised block. Controllables are visited in shuffled order. Each neighbour cell in
 * GridConfigSquare.directions must exist, hold a block, and be free of units, destroyables and
 * servoskulls. It must also be walkable, unless its block is already raised. Chosen blocks at 0 or
 * below rise to 0.7, raised blocks not chosen drop to 0, and Execute waits for every queued
 * action's callback.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ZenveVik.PathFinding;


using ZenveVik.Utils.YieldInstruction;
using ZenveVik.Utils;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskLivingMetalWall : Task
	{
		int nbMetalRaiseEnded;
		int nbMetalToRaise;
		public TaskLivingMetalWall() : base()
		{
		}

		public override IEnumerator Execute()
		{
			IList<INodeControllable> techpriests = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());
			techpriests.Shuffle();
			List<LivingMetal> livingMetals = new List<LivingMetal>();
			foreach(INodeControllable node in techpriests)
			{
				foreach(IGridNodeDirection direction in GridConfigSquare.directions)
				{
					GridNode techPriestNode = node.GridNode.GetRawNode(direction);
					if (techPriestNode == null)
						continue;
					LivingMetal livingMetal = GetLivingMetal(techPriestNode);
					if (livingMetal == null)
						continue;
					if (Contains(techPriestNode))
						continue;
					// A non-walkable cell is kept only when its block is already raised, so that
					// block counts as wall and escapes the lowering pass.
					if (!techPriestNode.Walkable && livingMetal.data.height <= 0)
						continue;
					// A block next to two tech-priests is added twice, giving two raise actions
					// and two counts that the wait expects.
					livingMetals.Add(livingMetal);
				}
			}

			//on monte les murs
			nbMetalToRaise = 0;
			foreach (LivingMetal livingMetal in livingMetals)
			{
				// Chosen blocks that are already raised keep their height and queue nothing.
				if (livingMetal.data.height <= 0)
				{
					nbMetalToRaise++;
					AddAction(new ActionLivingMetalRaiseTo(livingMetal, 0.7f, 2, OnMetalRaiseEnded));
				}

			}

			//on les baisse si besoin
			HashSet<LivingMetal> livingMetalsAll = Search.LivingMetals.GetAll();
			foreach(LivingMetal livingMetal in livingMetalsAll)
			{
				// Any raised block not chosen as a wall goes back to 0, so only walls next to
				// tech-priests stay up.
				if (!livingMetals.Contains(livingMetal) && livingMetal.data.height > 0)
				{
					nbMetalToRaise++;
					AddAction(new ActionLivingMetalRaiseTo(livingMetal, 0, 2, OnMetalRaiseEnded));
				}
			}
			yield return new WaitUntil(() => nbMetalRaiseEnded >= nbMetalToRaise);
		}

		void OnMetalRaiseEnded()
		{
			nbMetalRaiseEnded++;
		}

		/// <summary>
		/// Same occupancy test as in TaskLivingMetalReconfigure, covering active controllables,
		/// active destroyables and servoskull cells.
		/// </summary>
		bool Contains(GridNode gridNode)
		{
			IList<INodeControllable> nodeControllables = SearchINodeControllableFactory.GetAllActive();
			foreach (INodeControllable nodeControllable in nodeControllables)
			{
				if (nodeControllable.GetGridNodes().Contains(gridNode))
					return true;
			}
			IList<INodeDestroyable> nodeDestroyables = SearchINodeDestroyableFactory.GetAllActive();
			foreach (INodeDestroyable nodeControllable in nodeDestroyables)
			{
				if (nodeControllable.GetGridNodes().Contains(gridNode))
					return true;
			}

			IList<NodeServoskull> nodeServoskulls = SearchNodeServoskullFactory.GetAll();
			foreach(NodeServoskull nodeServoskull in nodeServoskulls)
			{
				if (gridNode == BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(nodeServoskull.Node.data.GetGridNode().Position))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Compares the 1x1 grid node under each block's transform with the given node and returns
		/// the first match, or null; every call scans all blocks.
		/// </summary>
		LivingMetal GetLivingMetal(GridNode gridNode)
		{
			HashSet<LivingMetal> livingMetals = Search.LivingMetals.GetAll();
			foreach (LivingMetal livingMetal in livingMetals)
			{
				GridNode node = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(livingMetal.transform.position);
				if (gridNode == node)
					return livingMetal;
			}
			return null;
		}
	}
}
