/*
 * Places each given playable unit on a random spawn cell, as an instant task. For every unit, the
 * cell list is rebuilt from all spawn areas and shuffled. The unit goes to the first cell that
 * passes the spawn constraints. Once all units are handled, they turn toward their closest
 * enemies.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Entities;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;

using UnityEngine;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskBattleRandomlyDeployMechanicusEntities : Task, ITaskInstant
	{
		IEnumerable<INodePlayable> playableToSpawns;
		List<GridNode> availableSpawnNodes = new List<GridNode>();

		public TaskBattleRandomlyDeployMechanicusEntities(IEnumerable<INodePlayable> playableToSpawns) : base()
		{
			this.playableToSpawns = playableToSpawns;
		}

		public override IEnumerator Execute()
		{
			foreach (INodePlayable playable in playableToSpawns)
            {
				RandomSpawn(playable);
			}
			yield return Execute(new TaskUnitsLookAtClosestEnemies(-1));
		}
		/// <summary>
		/// Called once per unit. It refreshes each area's grid nodes and reshuffles, so every
		/// placement sees the area state left by the previous one.
		/// </summary>
		void RefreshAvailableSpawnNodes()
        {
			availableSpawnNodes.Clear();
			foreach (IAreaSpawn areaSpawn in SearchIAreaSpawnFactory.GetAll())
			{
				AddAction(new ActionIAreaSpawnRefreshGridNode(areaSpawn));
				availableSpawnNodes.AddRange(areaSpawn.GetGridNodes());
			}

			availableSpawnNodes.Shuffle();
		}
		void RandomSpawn(INodePlayable playable)
        {
			RefreshAvailableSpawnNodes();

			// If no cell passes CanSpawn, the unit is not teleported, shown or activated.
			foreach (GridNode gridNode in availableSpawnNodes)
			{
				if (!SearchIAreaSpawnConstraints.CanSpawn(playable, gridNode))
				{
					continue;
				}
				AddAction(new ActionINodeTeleport(playable, gridNode.Position));
				AppendStep(new StepGameObjectShow(playable.Get().gameObject));
				AddAction(new ActionINodeControllableSetActive(playable, true));
				// Graph updates are flushed after each placement, before the next unit's cells are
				// checked.
				AstarPath.active.FlushGraphUpdates();
				break;
			}
		}
	}
}
