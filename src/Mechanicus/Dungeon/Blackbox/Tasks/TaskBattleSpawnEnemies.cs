/*
 * Places enemies for a battle from the random-spawn deployment of the current mission. Execute
 * finds every enemy spawn area, snaps each to a node of the 1x1 grid, and groups the areas by the
 * INodeContainer above them, or by a default key when there is none. The default group is filled
 * first with the general battle capacity, then each container group with the per-container
 * capacity. Spawn spends deployment points one entity at a time, and each entity uses up one spawn
 * area. The spawnedEntities list persists across every group, so each GetEntity call sees all
 * earlier picks.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.RandomSpawns;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using ZenveVik.Utils.YieldInstruction;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskBattleSpawnEnemies : Task
	{
		/// <summary>
		/// Groups are keyed by the INodeContainer component or, for areas without one, by the
		/// DEFAULT_CONTAINER string, which is why the key type is object.
		/// </summary>
		private Dictionary<object, List<AreaSpawnEnemy>> spawnsWithContainer = new Dictionary<object, List<AreaSpawnEnemy>>();
		private RandomSpawnDeployment deployment;
		/// <summary>
		/// Accumulates across the default group and every container group, and is handed to each
		/// GetEntity call.
		/// </summary>
		private List<RandomSpawnEntityData> spawnedEntities = new List<RandomSpawnEntityData>();
		private const string DEFAULT_CONTAINER = "C";

		public override IEnumerator Execute()
        {
			this.deployment = Mechanicus.Dungeon.Data.Level.DungeonManager.mission.GetRandomSpawnConfig().GetDeployment();

			foreach (AreaSpawnEnemy spawn in Mechanicus.Dungeon.Config.Search.AreaSpawnEnemies.GetAll())
			{

				spawn.gridNode = Mechanicus.Dungeon.Data.Level.BattleManager.GridManager.GetGrid(Mechanicus.Dungeon.Data.Grid.GridManager.GRID.Grid_1x1).GetNode(spawn.transform.position);
				object container = spawn.gameObject.GetComponentInParent<INodeContainer>();
				if(container == null)
                {
					container = DEFAULT_CONTAINER;
				}
				if (spawnsWithContainer.ContainsKey(container) == false)
                {
					spawnsWithContainer.Add(container, new List<AreaSpawnEnemy>());
                }
				spawnsWithContainer[container].Add(spawn);
            }

			// The default group is spawned before any container group.
			if(spawnsWithContainer.ContainsKey(DEFAULT_CONTAINER))
            {
				yield return DefaultSpawn(spawnsWithContainer[DEFAULT_CONTAINER]);
			}

			foreach(KeyValuePair<object, List<AreaSpawnEnemy>> kv in spawnsWithContainer)
            {
				if(kv.Key != DEFAULT_CONTAINER)
                {
					yield return SpawnInContainer(kv.Key as INodeContainer, kv.Value);
				}
            }
		}

		private IEnumerator DefaultSpawn(List<AreaSpawnEnemy> spawns)
        {
			yield return Spawn(Mechanicus.Dungeon.Config.BattleGameplayConfig.GetBattleDeploymentCapacity(), spawns);
		}

		private IEnumerator SpawnInContainer(INodeContainer container, List<AreaSpawnEnemy> spawns)
		{
			yield return Spawn(Mechanicus.Dungeon.Config.BattleGameplayConfig.GetBattleDeploymentCapacityInContainer(), spawns);
		}

		private IEnumerator Spawn(int deploymentPoints, List<AreaSpawnEnemy> spawns)
		{
            // Shuffling makes the first fitting area a random one each battle.
            spawns.Shuffle();
			bool loop = true;
			// The loop ends when no spawn area is left or the deployment returns no entity for the
			// points remaining.
			while (loop)
			{
				if(spawns.Count == 0)
                {
					yield break;
				}

				// Tells GetEntity whether a large entity could be placed, judged only over the
				// areas still unused.
				bool canSpawn2x2Enities = false;
				foreach (AreaSpawnEnemy spawn in spawns)
				{
					if (spawn.CanHaveEntity() && spawn.CanHave2x2Entity() != null)
					{
						canSpawn2x2Enities = true;
						break;
					}
				}

				RandomSpawnEntityData entityData = deployment.GetEntity(deploymentPoints, spawnedEntities, canSpawn2x2Enities);

				if (entityData == null)
				{
					yield break;
				}

				spawnedEntities.Add(entityData);
				// For example, with 10 points and an entity worth 3, the next GetEntity call gets
				// 7.
				deploymentPoints -= entityData.point;

				AreaSpawnEnemy selectedSpawn = null;
				GridNode spawnNode = null;
				foreach (AreaSpawnEnemy spawn in spawns)
				{
					spawnNode = spawn.gridNode;
					// Entities of size 2 or more need the node returned by CanHave2x2Entity;
					// normal entities use the area's own node.
					if (entityData.GetSize() >= 2)
					{
						spawnNode = spawn.CanHave2x2Entity();
						if (spawnNode == null)
						{
							continue;
						}
					}
					selectedSpawn = spawn;
					break;
				}

				// Fallback when no area fits a large entity: the first remaining area and its own
				// node are used.
				if (selectedSpawn == null || spawnNode == null)
				{
					selectedSpawn = spawns.First();
					spawnNode = selectedSpawn.gridNode;
				}

				// Each area holds at most one spawned entity.
				spawns.Remove(selectedSpawn);

				IEntity entity = entityData.CreateEntity();

				yield return Execute(new TaskEntitySpawnFactory(entity, spawnNode.Position));

				// Parenting to the spawn area happens after the factory task has run.
				entity.GetComponent().transform.SetParent(selectedSpawn.transform);
				AppendStep(new StepGameObjectShow(entity.GetNode().Get().gameObject));
				AddAction<ActionINodeTeleport>(new ActionINodeTeleport(entity.GetNode(), spawnNode.Position, true));
				yield return Execute(new TaskNodeRefreshState(entity.GetNode().Get(), true, false));
				// The occupied node is marked unwalkable, and the graph update is flushed so
				// pathfinding sees it before the next spawn.
				AddAction<ActionINodeWalkable>(new ActionINodeWalkable(entity.GetNode(), false));
				AstarPath.active.FlushGraphUpdates();

				yield return new CustomWaitForNextFrame();
			}
		}
	}
}
