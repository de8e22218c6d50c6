/*
 * Helpers that prepare a unit's move-then-skill choices on the dungeon grid. The
 * GetTargetSkillables overloads work out, from one or many candidate nodes, which skills reach
 * each enemy, by running a TargetDestroyableSearch narrowed to that single enemy.
 * GetTacticalPointCost turns a destination into a tactical point cost from three inputs: the
 * skill's use count, a BFS of walkable nodes and the path distance. GridNodeWalkable picks the
 * node the unit should actually move to. CheckTurretData and CheckDeathmarkData report which grid
 * nodes an enemy turret or overwatch deathmark threatens, and GetCoverNodes probes the four sides
 * of a node for obstacles.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Blackbox;
using ZenveVik.PathFinding;
using pathfinding = Pathfinding;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Grid;
using ZenveVik.Engine3D;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public static class TaskINodeSkillableSkillMovePrepareUtils
	{
		/// <summary>
		/// Pairs one enemy with the skills that can hit it from a given node. The skills field
		/// holds a reference, so copies of the struct share one list.
		/// </summary>
		public struct TargetSkillables
		{
			public INodeDestroyable target;
			public List<ISkill> skills;

			public TargetSkillables(INodeDestroyable target)
			{
				this.target = target;
				this.skills = new List<ISkill>();
			}

			public void AddSkill(ISkill skill)
			{
				skills.Add(skill);
			}
		}

		/// <summary>
		/// For every candidate node, builds one entry per active, alive enemy and lists each skill
		/// whose default targeting finds that enemy when cast from the node. Enemies that no skill
		/// reaches still get an entry with an empty list. The work grows as nodes × enemies ×
		/// skills.
		/// </summary>
		public static Dictionary<GridNode, List<TargetSkillables>> GetTargetSkillables(INodeSkillable nodeSkillable, List<ISkill> skills, HashSet<GridNode> gridNodes)
		{
			Dictionary<GridNode, List<TargetSkillables>> targetSkillables = new Dictionary<GridNode, List<TargetSkillables>>();
			IList<INodeDestroyable> destroyables = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(nodeSkillable.GetPlayer());
			foreach (GridNode gridNode in gridNodes)
			{
				targetSkillables.Add(gridNode, new List<TargetSkillables>());
				foreach (INodeDestroyable destroyable in destroyables)
				{
					TargetSkillables target = new TargetSkillables(destroyable);
					// The struct is stored before skills are added to it. This still works because
					// the stored copy and the local copy share the same list.
					targetSkillables[gridNode].Add(target);

					foreach (ISkill skill in skills)
					{
						TargetDestroyableSearch search = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
						search.SetOrigin(gridNode);
						search.SetLookAt(destroyable.GetCenterPosition());
						search.SetOnlyTarget(destroyable);
						search.SearchTarget(false);
						if (search.GetTargets().Count > 0)
						{
							target.AddSkill(skill);
						}
					}
				}
			}
			return targetSkillables;
		}

		/// <summary>
		/// Single-node variant. It draws enemies from GetAllEnemyActive and keeps only those
		/// passing the Active constraint. It also skips any skill whose CanExecute(true) reports an
		/// error, a check the multi-node overload does not make.
		/// </summary>
		public static List<TargetSkillables> GetTargetSkillables(INodeSkillable nodeSkillable, List<ISkill> skills, GridNode gridNode)
		{
			List<TargetSkillables> targetSkillables = new List<TargetSkillables>();
			IList<INodeDestroyable> destroyables = SearchINodeDestroyableFactory.GetAllEnemyActive(nodeSkillable.GetPlayer());
			foreach (INodeDestroyable destroyable in destroyables)
			{
				if (!SearchINodeDestroyableConstraints.Active(destroyable))
					continue;

				TargetSkillables target = new TargetSkillables(destroyable);
				targetSkillables.Add(target);
				
				foreach (ISkill skill in skills)
				{
					if (skill.GetInfo().CanExecute(true) != Config.ActionErrorConfig.ERROR.NONE)
						continue;

					TargetDestroyableSearch search = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
					search.SetOrigin(gridNode);
					search.SetLookAt(destroyable.GetCenterPosition());
					search.SetOnlyTarget(destroyable);
					search.SearchTarget(false);
					if (search.GetTargets().Count > 0)
					{
						target.AddSkill(skill);
					}
				}
			}
			return targetSkillables;
		}

		/// <summary>
		/// Groups a candidate node with its flood path tracer, its path and the length of that
		/// path.
		/// </summary>
		public struct PathData
		{
			public GridNode gridNode;
			public pathfinding.FloodPathTracer fpTracer;
			public GridPath path;
			public float pathDistance;
		}

		/// <summary>
		/// Casts a 1-unit ray from 1.1 units above the node toward each side, against layers at or
		/// above Obstacle2. It yields each side that is hit, in the order right, left, top
		/// (forward), bottom (back). Being an iterator, the raycasts only run while the caller
		/// enumerates.
		/// </summary>
		public static IEnumerable<IGridNodeDirection> GetCoverNodes(GridNode gridNode)
		{
			int layerMask = Engine3DLayer.GetLayersMaskSuperiorOrEqual(EngineConfig.ENVIRONMENT.Obstacle2);
			RaycastHit hitInfo;
			bool hit = Physics.Raycast(gridNode.Position + Vector3.up * 1.1f, Vector3.right, out hitInfo, 1f, layerMask);
			if (hit)
			{
				yield return GridConfigSquare.right;
			}
			hit = Physics.Raycast(gridNode.Position + Vector3.up * 1.1f, Vector3.left, out hitInfo, 1f, layerMask);
			if (hit)
			{
				yield return GridConfigSquare.left;
			}
			hit = Physics.Raycast(gridNode.Position + Vector3.up * 1.1f, Vector3.forward, out hitInfo, 1f, layerMask);
			if (hit)
			{
				yield return GridConfigSquare.top;
			}
			hit = Physics.Raycast(gridNode.Position + Vector3.up * 1.1f, Vector3.back, out hitInfo, 1f, layerMask);
			if (hit)
			{
				yield return GridConfigSquare.bottom;
			}
		}

		// move range ////////////////////////////////////////////////////////

		public static int GetBaseTacticalPointCost(INodeSkillable nodeSkillable, ISkill skill)
		{
			// The remaining move is the max movement range minus the skill's nbUse. The cost is 1
			// only when less than one move remains. Example: with a max range of 3, nbUse 2 leaves
			// 1 and costs 0, while nbUse 3 leaves 0 and costs 1.
			int t = 0;
			// base cost
			float range = nodeSkillable.GetAttributes().GetValue<AttributeMovementRangeMax>(null) * 1f - skill.GetData().nbUse;
			if (range < 1)
			{
				t = 1;
			}
			return t;
		}

		public static int GetTacticalPointCost(INodeSkillable nodeSkillable, ISkill skill, GridPath path, float firstMoveRange, float moveRange, BFSGridNode bfsWalkableNodes, float pathDistance)
		{
			int t = GetBaseTacticalPointCost(nodeSkillable, skill);
			// A null path gets only the base cost. Otherwise the path's last node is costed
			// through the GridNode overload.
			if (path == null)
			{
				return t;
			}
			GridNode destination = path.GetLast();

			return GetTacticalPointCost(nodeSkillable, skill, destination, firstMoveRange, moveRange, bfsWalkableNodes, pathDistance);
		}

		public static int GetTacticalPointCost(INodeSkillable nodeSkillable, ISkill skill, GridNode destination, float firstMoveRange, float moveRange, BFSGridNode bfsWalkableNodes, float pathDistance)
		{
			int t = GetBaseTacticalPointCost(nodeSkillable, skill);
			// With no destination, or no first-move allowance, only the base cost applies.
			if (destination == null || firstMoveRange <= 0)
			{
				return t;
			}
			GridNode destination_ = destination;
			BFSData<GridNode> destinationBFSData = bfsWalkableNodes.GetNodeData(destination_);
			// destination found in cover nodes
			if (destinationBFSData != null)
			{
				// destination is a cover node
				if (destinationBFSData.node != destination_)
				{
					// The BFS data points at another node, so the destination is reached through
					// that node and costs one extra point.
					return t + 1;
				}
				else
				{
					bool foundCover = true;
					// Every node recorded for the destination must also be in the walkable BFS. If
					// any one is missing, the cost rises by one point.
					foreach (GridNode dbfsNode in destinationBFSData.nodes)
					{
						// cover required but not found
						if (!bfsWalkableNodes.GetAllNodes().Contains(dbfsNode))
						{
							foundCover = false;
							break;
						}
					}
					if (foundCover)
					{
						return t;
					}
					else
					{
						return t + 1;
					}
				}
			}
			else
			{
				// default calculate
				float d = pathDistance;
				// The first move is free, and each further moveRange of distance costs one point.
				// Example: pathDistance 7, firstMoveRange 3, moveRange 2 gives d = 4, then 2, then
				// 0, so two points are added. The loop relies on moveRange being positive.
				d -= firstMoveRange;
				while (d > 0)
				{
					d -= moveRange;
					t++;
				}
				return t;
			}
		}

		// Special //////////////////////////////////////////////////////////

		public static GridNode GridNodeWalkable(INodeSkillable nodeSkillable, GridNode gridNode, BFSGridNode bfsWalkableNodes)
		{
			// Returns the node to move to, or null when no move is needed or allowed. The
			// requested node is checked first. Units that can still use tactical points keep it;
			// others are held to the walkable BFS.
			GridNode gridNodeAux = CheckGridNode(nodeSkillable, gridNode);
			if (gridNodeAux == null)
			{
				return null;
			}
			if (!nodeSkillable.CanUseTacticalPoint())
			{
				BFSData<GridNode> bfsWalkableNode = bfsWalkableNodes.GetNodeData(gridNode);
				if (bfsWalkableNode == null)
				{
					// Picks the nearest walkable node by straight-line distance, and ties keep the
					// first one found. If the BFS has no nodes, minGridNode stays null and the
					// result is null.
					float minDistance = float.MaxValue;
					GridNode minGridNode = null;
					// can be just out of reach, get closest coverNode in reach
					foreach (GridNode gridNodeWalkable in bfsWalkableNodes.GetNodes())
					{
						float distance = Vector3.Distance(gridNode.Position, gridNodeWalkable.Position);
						if (distance < minDistance)
						{
							minGridNode = gridNodeWalkable;
							minDistance = distance;
						}
					}
					gridNodeAux = CheckGridNode(nodeSkillable, minGridNode);
				}
				else
				{
					// Uses the node the BFS data records, which can differ from the requested
					// node.
					gridNodeAux = CheckGridNode(nodeSkillable, bfsWalkableNode.node);
				}
			}
			return gridNodeAux;
		}

		/// <summary>
		/// Returns null when the node is null, is where the unit already stands, or fails
		/// SearchNodeConstraints.CanGoOnGridNode. Otherwise it returns the node unchanged.
		/// </summary>
		private static GridNode CheckGridNode(INodeSkillable nodeSkillable, GridNode gridNode)
		{
			// Can be null if out of bfs
			if (gridNode == null)
			{
				return null;
			}

			// no need to move if already on gridNode
			if (nodeSkillable.GridNode == gridNode)
			{
				return null;
			}

			// check constraints
			if (!SearchNodeConstraints.CanGoOnGridNode(nodeSkillable, gridNode))
			{
				return null;
			}

			return gridNode;
		}

		/// <summary>
		/// Returns an enemy together with the grid nodes its attack covers. It returns null for
		/// non-warning nodes, dead nodes, nodes that are not skillable, and types other than the
		/// three turret kinds handled below.
		/// </summary>
		public static KeyValuePair<INode, HashSet<GridNode>>? CheckTurretData(INodeDestroyable nodeDestroyable)
		{
			// not an attack node, can't use
			if (!nodeDestroyable.IsWarningNode())
				return null;

			// can't use dead stuffs
			if (SearchAllConstraints.Dead(nodeDestroyable))
				return null;

			// not an active skillable node, can't use
			INodeSkillable nodeSkillable = nodeDestroyable as INodeSkillable;
			if (nodeSkillable == null)
				return null;

			// Necron turret attack
			NodeNecronTurret turret = nodeDestroyable as NodeNecronTurret;
			if (turret != null)
			{
				ISkill skill = nodeSkillable.GetSkills().Get(SkillBehaviourTag.TAG.GAUSS_FLAYER);

				TargetDestroyableSearch search = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
				// The search runs from the turret's own position, and GetNodes gives the area it
				// covers rather than the units hit.
				search.SearchTarget(true);

				return new KeyValuePair<INode, HashSet<GridNode>>(nodeDestroyable, search.GetNodes());
			}

			// Necron turret cross attack
			NodeNecronTurretCross turretCross = nodeDestroyable as NodeNecronTurretCross;
			if (turretCross != null)
			{
				// The cross turret's area is the union of the areas of its active arms. With no
				// arm active, the set stays empty.
				HashSet<GridNode> gridNodeMap = new HashSet<GridNode>();

				if (turretCross.data.rightIsActive)
				{
					gridNodeMap.UnionWith(GetTurretCrossTargetNodes(turretCross, SkillBehaviourTag.TAG.TURRET_CROSS_GAUSS_FLAYER_RIGHT, Vector3.right));
				}
				if (turretCross.data.bottomIsActive)
				{
					gridNodeMap.UnionWith(GetTurretCrossTargetNodes(turretCross, SkillBehaviourTag.TAG.TURRET_CROSS_GAUSS_FLAYER_BOTTOM, Vector3.back));
				}
				if (turretCross.data.leftIsActive)
				{
					gridNodeMap.UnionWith(GetTurretCrossTargetNodes(turretCross, SkillBehaviourTag.TAG.TURRET_CROSS_GAUSS_FLAYER_LEFT, Vector3.left));
				}
				if (turretCross.data.topIsActive)
				{
					gridNodeMap.UnionWith(GetTurretCrossTargetNodes(turretCross, SkillBehaviourTag.TAG.TURRET_CROSS_GAUSS_FLAYER_TOP, Vector3.forward));
				}
				return new KeyValuePair<INode, HashSet<GridNode>>(nodeDestroyable, gridNodeMap);
			}

			// Necron ctan fireball static attack
			NodeNecronCtanFireballStatic ctanFireballStatic = nodeDestroyable as NodeNecronCtanFireballStatic;
			if (ctanFireballStatic != null)
			{
				ISkill skill = nodeSkillable.GetSkills().Get(SkillBehaviourTag.TAG.CTAN_FIREBALL_STATIC_AREA);

				TargetDestroyableSearch search = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
				search.SearchTarget(true);

				return new KeyValuePair<INode, HashSet<GridNode>>(nodeDestroyable, search.GetNodes());
			}

			return null;
		}

		/// <summary>
		/// Aims the skill one unit in the given direction from the turret. Returns an empty set when
		/// the skill is missing.
		/// </summary>
		private static HashSet<GridNode> GetTurretCrossTargetNodes(NodeNecronTurretCross turret, SkillBehaviourTag.TAG skillTag, Vector3 lookAtOffset)
		{
			INodeSkillable nodeSkillable = turret;
			ISkill skill = nodeSkillable.GetSkills().Get(skillTag);
			if (skill == null)
			{
				return new HashSet<GridNode>();
			}
			// Aims one unit away from the turret's node. For example, Vector3.back moves the
			// look-at point one unit along negative z.
			Vector3 lookAt = nodeSkillable.GridNode.Position + lookAtOffset;

			TargetDestroyableSearch search = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
			search.SetLookAt(lookAt);
			search.SearchTarget(true);
			return search.GetNodes();
		}

		/// <summary>
		/// Returns the deathmark with its overwatch area nodes, but only for a deathmark that has
		/// its overwatch flag set.
		/// </summary>
		public static KeyValuePair<NodeNecronDeathMark, HashSet<GridNode>>? CheckDeathmarkData(INodeDestroyable nodeDestroyable)
		{
			NodeNecronDeathMark deathMark = nodeDestroyable as NodeNecronDeathMark;
			// not a deathmark, can't use
			if (deathMark == null)
				return null;

			// not an overwatch deathmark, can't use
			if (!deathMark.data.overwatch)
				return null;

			// return the overwatchArea
			IAreaTrigger overwatch = deathMark.GetOverwatchArea();
			// Copies the area's nodes into a new set owned by the caller.
			return new KeyValuePair<NodeNecronDeathMark, HashSet<GridNode>>(deathMark, new HashSet<GridNode>(overwatch.GetGridNodes()));
		}
	}
}
