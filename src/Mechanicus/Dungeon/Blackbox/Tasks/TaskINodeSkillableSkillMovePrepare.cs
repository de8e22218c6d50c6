/*
 * Runs the preparation phase of a unit's move skill on the battle grid: it works out which tiles
 * the unit can reach, shows the reachable area, and previews a path, its tactical point cost and
 * the threats along it. The player then picks a destination and confirms or cancels it. Initialize
 * must run first: it builds one flood pathfinding search from the unit's tile and the
 * breadth-first reach areas, and every later hover or selection traces a path out of that shared
 * flood. Activate and Deactivate attach and detach the input handlers. Almost every visual change
 * is queued through AppendStep instead of being applied at once, and a confirmed move runs the
 * execute task and then the end task as child tasks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pathfinding;
using UnityEngine;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using GridNode = ZenveVik.PathFinding.GridNode;
using ZenveVik.Utils.BFS;
using ZenveVik.Utils.YieldInstruction;
using I2.Loc;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	/// <summary>
	/// Move preparation task for one skillable unit. Hovering over a tile previews a path, and
	/// selecting the same tile locks it in. The validate button starts the move and the cancel
	/// button drops the selection. Hover state and selected state are kept in separate fields so
	/// the selected path stays on screen while the cursor moves elsewhere.
	/// </summary>
	public sealed class TaskINodeSkillableSkillMovePrepare : TaskINodeSkillableSkillPrepare, ITaskRestricted,
		ITaskInitializable
	{
		private bool HasSelectedNode()
		{
			if (selectedNode != null)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Tiles the unit may target this turn, built in Initialize. A tile is kept only if it is
		/// reachable, is not the unit's own tile, costs at most one tactical point and is
		/// affordable. Both hover and select reject tiles outside this set.
		/// </summary>
		private HashSet<GridNode> baseWalkableNodes = new HashSet<GridNode>();

		/// <summary>
		/// Flood search computed once from the unit's tile. Every FloodPathTracer built in GetPath
		/// reads this result, so it must exist before any hover or selection is handled.
		/// </summary>
		private FloodPath fpath;
		/// <summary>
		/// Tracer for the hovered destination. GetPath replaces it on each call through its ref
		/// parameter.
		/// </summary>
		private FloodPathTracer fpTracerHover;
		private FloodPathTracer fpTracerSelected;
		/// <summary>
		/// Forbidden-tile markers for the walkable tiles that barriers and barrier walls list as
		/// unwalkable. They are created hidden in Initialize and later only switched on or off,
		/// never destroyed here.
		/// </summary>
		private List<VFX> forbiddenGridNodes = new List<VFX>();
		/// <summary>
		/// Reach area for the free first move, sized by GetRealFirstMoveRange. It feeds the base
		/// outline, the cost calculation and GridNodeWalkable.
		/// </summary>
		private BFSGridNode bfsBaseWalkableNodes;
		private BFSGridNode bfsSelectedWalkableNodes;
		private GridPath pathHover;
		private GridPath pathSelected;
		/// <summary>
		/// Path lengths as GridPath reports them, taken before the seeker modifiers run. The
		/// tactical point cost is computed from these values.
		/// </summary>
		private float pathDistanceHover = 0;
		private float pathDistanceSelected = 0;
		/// <summary>
		/// Tactical points the hovered path would spend. ShowHudHover and ShowPathHover use it to
		/// choose the cost label and the line colour.
		/// </summary>
		private int tacticalPointCastHover;
		private int tacticalPointCastSelected;
		private int tacticalPointCastSelectedNextMove;
		private GridNode hoveredNode = null;
		private GridNode selectedNode = null;

		/// <summary>
		/// Outline of the free move area, drawn as lines named BaseMoveOutline plus an index.
		/// </summary>
		private GridBorderOutsideOutline baseOutlineMove;
		/// <summary>
		/// Outline of the whole area that can be reached with tactical points, minus the edges
		/// already in baseOutlineMove. It is built only when the unit can use tactical points, so
		/// it can be null.
		/// </summary>
		private GridBorderOutsideOutline baseOutlineMoveAll;
		private GridBorderOutsideOutline selectedOutlineMove;

		/// <summary>
		/// Highlight effects per tile on a path where an attack of opportunity can occur. The hover
		/// and selected updates both write into this one dictionary.
		/// </summary>
		private Dictionary<GridNode, VFX> vfxOpportunityGridNodes = new Dictionary<GridNode, VFX>();
		private Dictionary<GridNode, VFX> vfxCollectGridNodes = new Dictionary<GridNode, VFX>();

		/// <summary>
		/// Tiles on the hovered path mapped to the units that would attack there.
		/// UpdateOpportunityHover diffs against this to show or hide only the labels that changed.
		/// </summary>
		private Dictionary<GridNode, List<INodeControllable>> opportunityGridNodesWithAttackersHover =
			new Dictionary<GridNode, List<INodeControllable>>();

		private Dictionary<GridNode, List<INodeControllable>> opportunityGridNodesWithAttackersSelected =
			new Dictionary<GridNode, List<INodeControllable>>();

		/// <summary>
		/// Tiles on the hovered path mapped to the collectables picked up there. This is filled
		/// only for techpriests.
		/// </summary>
		private Dictionary<GridNode, List<INodeTacticalPointCollectable>>
			gridNodesWithCollectablesHover = new Dictionary<GridNode, List<INodeTacticalPointCollectable>>();

		private Dictionary<GridNode, List<INodeTacticalPointCollectable>>
			gridNodesWithCollectablesSelected = new Dictionary<GridNode, List<INodeTacticalPointCollectable>>();

		/// <summary>
		/// Enemy units (the keys) mapped to the tiles they cover. ShowPathHover and
		/// ShowPathSelected raise a warning over a key when its tile set holds the path's last
		/// tile.
		/// </summary>
		private Dictionary<INode, HashSet<GridNode>> turretsTarget = new Dictionary<INode, HashSet<GridNode>>();

		/// <summary>
		/// Death mark enemies mapped to the tiles they watch. ShowDeathmarkTargets draws an attack
		/// line from each one to the first tile of the path that it watches.
		/// </summary>
		private Dictionary<NodeNecronDeathMark, HashSet<GridNode>> deathmarkTargets =
			new Dictionary<NodeNecronDeathMark, HashSet<GridNode>>();

		private Dictionary<GridNode, VFX> vfxDeathmarkTargetGridNodes = new Dictionary<GridNode, VFX>();

		private List<VFXAttackLine> vfxDeathMarkAttackLines = new List<VFXAttackLine>();

		private INodeMovable nodeMovable;
		private Dictionary<GridNode, TaskINodeSkillableSkillMovePrepareUtils.PathData> pathsData =
			new Dictionary<GridNode, TaskINodeSkillableSkillMovePrepareUtils.PathData>();

		/// <summary>
		/// Set when the move is confirmed. OnHovered and OnSelected ignore input while it is true,
		/// and StartMove clears it again if the move is refused.
		/// </summary>
		private bool moveStarted = false;

		/// <summary>
		/// True while a destination is selected and its HUD is shown. ShowHudSelected sets it;
		/// CancelDestination and Deactivate clear it.
		/// </summary>
		public bool hasMoveSelected = false;
		
		private List<ISkill> mainSkills;
		private Dictionary<GridNode, List<TaskINodeSkillableSkillMovePrepareUtils.TargetSkillables>> targetSkillables;
		/// <summary>
		/// Input contexts saved when the tutorial popup opens, so TutoMoveEnd can restore them.
		/// </summary>
		private List<InputContext> contexts;
		
		public TaskINodeSkillableSkillMovePrepare()
		{
		}

		/// <summary>
		/// Binds the task to the unit's move skill, so this.skill is always the skill returned by
		/// GetSkillMove.
		/// </summary>
		public TaskINodeSkillableSkillMovePrepare(INodeSkillable nodeSkillable) : base(nodeSkillable,
			nodeSkillable.GetSkills().GetSkillMove())
		{
			
		}

		/// <summary>
		/// Allows the task when the unit may take a move action. It also requires the unit to be
		/// able to use tactical points whenever even the base move costs some.
		/// </summary>
		bool ITaskRestricted.CanExecute()
		{
			if (!SearchINodeSkillableConstraints.CanDoMoveAction(this.item, false))
			{
				return false;
			}

			if (!this.item.CanUseTacticalPoint() &&
			    TaskINodeSkillableSkillMovePrepareUtils.GetBaseTacticalPointCost(this.item, this.skill) > 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Remaining length of the free first move: maximum movement range minus skill uses.
		/// Example: range 4 with one use gives 3, and with four uses gives 0. The result is not
		/// clamped, so it can be zero or negative.
		/// </summary>
		private float GetRealFirstMoveRange()
		{
			var range = this.item.GetAttributes().GetValue<AttributeMovementRangeMax>() * 1f -
			            this.skill.GetData().nbUse;

			return range;
		}
		
		/// <summary>
		/// Same value as GetRealFirstMoveRange, but any result below 1 is replaced by the full
		/// range. Example: range 4 with four uses gives 0, so this returns 4. The cost calculations
		/// receive this value, while the reach areas use the unclamped one.
		/// </summary>
		private float GetFirstMoveRange()
		{
			var range = this.item.GetAttributes().GetValue<AttributeMovementRangeMax>() * 1f -
			            this.skill.GetData().nbUse;

			if (range < 1)
			{
				return GetMoveRange();
			}

			return range;
		}

		private float GetMoveRange()
		{
			return this.item.GetAttributes().GetValue<AttributeMovementRangeMax>() * 1f;
		}

		public override IEnumerator Execute()
		{
			yield return base.Execute();
		}

		/// <summary>
		/// Builds all the data the task needs, spread over several frames by yielding
		/// CustomWaitForNextFrame between the heavy steps. The flood path is solved at once with
		/// BlockUntilCalculated, so it is complete before any breadth-first search or tracer reads
		/// it.
		/// </summary>
		IEnumerator ITaskInitializable.Initialize()
		{
			mainSkills = item.GetMainSkills().ToList();

			pathHover = null;
			
			nodeMovable = item as INodeMovable;
			fpath = FloodPath.Construct(this.item.GridNode.graphNode);
			// Restricts the flood to the 1x1 grid and to the unit's own traversal rules, so it
			// only covers tiles this unit can actually enter.
			fpath.nnConstraint.graphMask =
				BattleManager.GridManager.GetGraphMask(GridManager.GRID.Grid_1x1);
			fpath.traversalProvider = this.nodeMovable.GetTraversalProvider();

			AstarPath.StartPath(fpath);
			AstarPath.BlockUntilCalculated(fpath);

			yield return new CustomWaitForNextFrame();
			
			// First reach area: tiles within the free first move. The outline and the cost
			// calculation use it as the boundary between free and paid movement.
			bfsBaseWalkableNodes = new BFSGridNode(this.item.GridNode, this.item.GetSize(), false);
			bfsBaseWalkableNodes.distance = GetRealFirstMoveRange();
			bfsBaseWalkableNodes.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
			bfsBaseWalkableNodes.Calculate();

			yield return new CustomWaitForNextFrame();
			
			// Second reach area: the free move plus one full extra move. Example: range 4 with one
			// use reaches 3 + 4 = 7. This is the candidate set for units that can spend tactical
			// points.
			var bfsBaseWalkableNodes2 = new BFSGridNode(this.item.GridNode, this.item.GetSize(), false);
			bfsBaseWalkableNodes2.distance = GetRealFirstMoveRange() + GetMoveRange();
			bfsBaseWalkableNodes2.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
			bfsBaseWalkableNodes2.Calculate();
			
			yield return new CustomWaitForNextFrame();
			
			baseOutlineMove =
				new GridBorderOutsideOutline(this.bfsBaseWalkableNodes.GetAllNodes(), null, 0);

			yield return new CustomWaitForNextFrame();

			var i = 0;
			// Units that cannot use tactical points only get the free area. Everyone else gets the
			// larger area and is then filtered by cost.
			var selectedBfs = bfsBaseWalkableNodes2;
			if (!this.item.CanUseTacticalPoint())
			{
				 selectedBfs = bfsBaseWalkableNodes;
			}

			baseWalkableNodes.Clear();

			foreach (var bfsData in selectedBfs.GetNodesData())
			{
				var gridNode = bfsData.node;
				if (gridNode == null || gridNode == nodeMovable.GridNode)
				{
					continue;
				}

				// Cost of reaching this tile, using the tile's breadth-first distance rather than
				// a traced path. Tiles costing more than one point, or more than the player holds,
				// are skipped. Example: with 0 points held, every tile with cost 1 is dropped.
				var tacticalPointsCast = TaskINodeSkillableSkillMovePrepareUtils.GetTacticalPointCost(this.item,
					this.skill, gridNode, GetFirstMoveRange(), GetMoveRange(), bfsBaseWalkableNodes,
					bfsData.totalDistance);

				if (tacticalPointsCast > 1)
				{
					continue;
				}

				if (tacticalPointsCast > this.item.GetNodePlayer().data.tacticalPoint)
				{
					continue;
				}

				baseWalkableNodes.Add(gridNode);
			}

			yield return new CustomWaitForNextFrame();

			// Edges already drawn by the free move outline are collected by hash so the tactical
			// point outline leaves them out and the two outlines do not overlap.
			var outlineHashCodeToExclude = new HashSet<int>();
			foreach (var line in baseOutlineMove.GetLines())
			{
				outlineHashCodeToExclude.Add(line.GetCustomHashCode());
			}

			if (this.item.CanUseTacticalPoint())
			{
				// The unit's own tiles are passed as a second set, which keeps the border from
				// being drawn around the unit itself.
				baseOutlineMoveAll =
					new GridBorderOutsideOutline(this.baseWalkableNodes, new HashSet<GridNode>(this.item.GetGridNodes()),
						0,
						false, outlineHashCodeToExclude);
			}

			yield return new CustomWaitForNextFrame();

			yield return new CustomWaitForNextFrame();

			this.forbiddenGridNodes.Clear();
			foreach (var nodeBarrier in SearchNodeBarrierFactory.GetAll())
			{
				foreach (var gridNode in nodeBarrier.data.GetUnwalkableNodes())
				{
					// Tiles that are already unwalkable are skipped, so forbidden markers appear
					// only on tiles that look open but are blocked by a barrier.
					if (!gridNode.Walkable)
					{
						continue;
					}

					var stepVFXPlay =
						new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().forbiddenGridNode,
							gridNode.Position, gridNode.Position);
					var vfx = stepVFXPlay.GetVfx();
					vfx.gameObject.SetActive(false);
					this.forbiddenGridNodes.Add(vfx);
				}
			}

			foreach (var nodeBarrierWall in SearchNodeBarrierWallFactory.GetAll())
			{
				foreach (var gridNode in nodeBarrierWall.data.GetUnwalkableNodes())
				{
					if (!gridNode.Walkable)
					{
						continue;
					}

					var stepVFXPlay =
						new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().forbiddenGridNode,
							gridNode.Position, gridNode.Position);
					var vfx = stepVFXPlay.GetVfx();
					vfx.gameObject.SetActive(false);
					this.forbiddenGridNodes.Add(vfx);
				}
			}

			yield return new CustomWaitForNextFrame();

			// Both maps are cleared before refilling because Initialize can run again. Add would
			// throw on a key left over from a previous run.
			this.deathmarkTargets.Clear();
			this.turretsTarget.Clear();
			foreach (var nodeEnemyDestroyable in SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(DungeonManager
				         .GetMechanicus().GetPlayer()))
			{
				var turretData = TaskINodeSkillableSkillMovePrepareUtils.CheckTurretData(nodeEnemyDestroyable);
				if (turretData != null)
				{
					this.turretsTarget.Add(turretData.Value.Key, turretData.Value.Value);
				}

				var deathmarkData = TaskINodeSkillableSkillMovePrepareUtils.CheckDeathmarkData(nodeEnemyDestroyable);
				if (deathmarkData != null)
				{
					this.deathmarkTargets.Add(deathmarkData.Value.Key, deathmarkData.Value.Value);
				}
			}

			yield return new CustomWaitForNextFrame();
			this.ShowForbiddenGridNodes();

			// If a destination was already selected before Initialize ran, the selected HUD is
			// rebuilt and the hover path is pointed at the selected path. Otherwise the base HUD
			// is shown.
			if (this.selectedNode == null)
			{
				ShowHudBase();
			}
			else
			{
				ActiveNoosphere();
				this.pathHover = this.pathSelected;
				ShowHudSelected();
			}

			// Queues a hover trigger so the tile already under the cursor is handled without
			// waiting for the cursor to move.
			this.AppendStep(new StepInputInterpreterTriggerOnHovered<InputContextControlUnit, InputInterpreterGridNode>());
		}

		/// <summary>
		/// Subscribes the handlers that Deactivate removes; the two lists must stay in step or
		/// handlers will leak or fire twice. The base HUD is redrawn only when the task is already
		/// prepared.
		/// </summary>
		public override void Activate()
		{
			InputManager.Get<InputContextControlUnit, InputInterpreterGridNode>().OnHovered +=
				OnHovered;
			InputManager.Get<InputContextControlUnit, InputInterpreterGridNode>().OnSelected +=
				OnSelected;
			InputManager.Get<InputContextControlUnit, InputInterpreterHUDMoveValidate>().OnBtnMoveCancel +=
				CancelDestination;
			InputManager.Get<InputContextControlUnit, InputInterpreterHUDMoveValidate>().OnBtnMoveValidate +=
				ValidateDestination;
			InputManager.Get<InputContextControlUnit, InputInterpreterHUDNodeNecronPropsScan>().OnScan += Scan;

			if (isPrepared)
			{
				ShowHudBase();
				this.ShowForbiddenGridNodes();
			}
		}

		/// <summary>
		/// Removes the input handlers, clears every HUD element and highlight, and resets
		/// hasMoveSelected. It then shows the melee aggro notice if enemies are in melee at the
		/// unit's current tile, and hides it otherwise.
		/// </summary>
		public override void Deactivate()
		{
			InputManager.Get<InputContextControlUnit, InputInterpreterGridNode>().OnHovered -=
				OnHovered;
			InputManager.Get<InputContextControlUnit, InputInterpreterGridNode>().OnSelected -=
				OnSelected;
			InputManager.Get<InputContextControlUnit, InputInterpreterHUDMoveValidate>().OnBtnMoveCancel -=
				CancelDestination;
			InputManager.Get<InputContextControlUnit, InputInterpreterHUDMoveValidate>().OnBtnMoveValidate -=
				ValidateDestination;
			InputManager.Get<InputContextControlUnit, InputInterpreterHUDNodeNecronPropsScan>().OnScan -= Scan;

			HideHud();
			this.HideForbiddenGridNodes();
			HideOpportunityGridNodes();
			HideCollectableGridNodes();
			HideFov();
			this.hasMoveSelected = false;
			if (SearchINodeControllableFactory.GetMeleeAggro(this.item, this.item.GridNode).Count > 0)
			{
				this.AppendStep(new StepUISkillsAggroMeleeDisableShow());
			}
			else
			{
				this.AppendStep(new StepUISkillsAggroMeleeHide());
			}
		}


		/// <summary>
		/// Hides first and then shows, so calling this twice leaves every marker on exactly once.
		/// </summary>
		private void ShowForbiddenGridNodes()
		{
			this.HideForbiddenGridNodes();
			foreach (var vfx in this.forbiddenGridNodes)
			{
				vfx.gameObject.SetActive(true);
			}
		}

		private void HideForbiddenGridNodes()
		{
			foreach (var vfx in this.forbiddenGridNodes)
			{
				vfx.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Queues destruction of every opportunity highlight and clears the hover map, so the next
		/// hover diffs against an empty state.
		/// </summary>
		private void HideOpportunityGridNodes()
		{
			foreach (var vfxKvp in this.vfxOpportunityGridNodes.Values)
			{
				this.AppendStep(new StepGameObjectDestroy(vfxKvp.gameObject));
			}

			this.vfxOpportunityGridNodes.Clear();
			this.opportunityGridNodesWithAttackersHover.Clear();
		}

		private void HideCollectableGridNodes()
		{
			foreach (var vfxKvp in this.vfxCollectGridNodes.Values)
			{
				this.AppendStep(new StepGameObjectDestroy(vfxKvp.gameObject));
			}

			this.vfxCollectGridNodes.Clear();
			this.gridNodesWithCollectablesHover.Clear();
		}

		/// <summary>
		/// Removes the attack lines right away and queues destruction of the tile highlights. Both
		/// collections are then emptied so ShowDeathmarkTargets can rebuild them.
		/// </summary>
		private void HideDeathmarkTargetGridNodes()
		{
			foreach (var vfx in this.vfxDeathMarkAttackLines)
			{
				vfx.Destroy();
			}

			this.vfxDeathMarkAttackLines.Clear();
			foreach (var vfxKvp in this.vfxDeathmarkTargetGridNodes.Values)
			{
				this.AppendStep(new StepGameObjectDestroy(vfxKvp.gameObject));
			}

			this.vfxDeathmarkTargetGridNodes.Clear();
		}

		/// <summary>
		/// Recomputes death mark previews for pathHover. Each death mark aims at most once, at the
		/// first tile along the path that it watches. Death marks that aim nowhere get their text
		/// label force-hidden. Every death mark is un-aimed first so stale aims disappear.
		/// </summary>
		private void ShowDeathmarkTargets()
		{
			foreach (var kvpDeathmark in this.deathmarkTargets)
			{
				this.AppendStep(new StepHUDINodeUnAimTarget(kvpDeathmark.Key));
			}

			HideDeathmarkTargetGridNodes();

			var deathmarkAim = new HashSet<NodeNecronDeathMark>();
			foreach (var gridNode in pathHover.GetPath())
			{
				foreach (var kvpDeathmark in this.deathmarkTargets)
				{
					if (deathmarkAim.Contains(kvpDeathmark.Key))
					{
						continue;
					}

					if (!kvpDeathmark.Value.Contains(gridNode))
					{
						continue;
					}

					// The target point is raised by the unit's centre offset so the line meets the
					// body of the unit, not the floor.
					var target = gridNode.Position;
					target += this.item.Get().GetCenterOffset();

					deathmarkAim.Add(kvpDeathmark.Key);

					// Line
					var stepVfxPlayAtkLine =
						new StepVFXPlay<VFXAttackLine>(AssetLibrary.Get<VFXLibrary>().attackLine,
							((INode)kvpDeathmark.Key).GetCenterPosition(), target - ((INode)kvpDeathmark.Key).GetCenterPosition());
					stepVfxPlayAtkLine.GetVfx().SetTarget(target);
					this.AppendStep(stepVfxPlayAtkLine);
					this.vfxDeathMarkAttackLines.Add(stepVfxPlayAtkLine.GetVfx());

					// Several death marks can watch the same tile, so only one highlight is
					// created per tile.
					if (!this.vfxDeathmarkTargetGridNodes.ContainsKey(gridNode))
					{
						var stepVfxPlay =
							new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().highlightGridNodeOpportunity,
								target, target);
						stepVfxPlay.GetVfx().gameObject.SetActive(true);
						this.vfxDeathmarkTargetGridNodes.Add(gridNode, stepVfxPlay.GetVfx());
					}

					this.AppendStep(new StepHUDINodeTextInfoShow(kvpDeathmark.Key, -1)
						.SetLine1(ScriptLocalization.HUD.DeathmarkOverwatch, Color.white));
				}
			}

			foreach (var kvpDeathmark in this.deathmarkTargets)
			{
				if (deathmarkAim.Contains(kvpDeathmark.Key))
				{
					continue;
				}

				this.AppendStep(new StepHUDINodeTextInfoForceHide(kvpDeathmark.Key));
			}
		}

		protected override bool NoosphereDisplayGroundTiles()
		{
			return true;
		}

		/// <summary>
		/// Hover handler. A null, blocked or already selected tile, or the tile that is already
		/// hovered, clears the hover. Note that this makes hovering the same tile twice toggle the
		/// preview off. Otherwise the tile is snapped to a walkable tile, a path is traced to it,
		/// and the cost, threats and path preview are refreshed.
		/// </summary>
		private void OnHovered(GridNode gridNode)
		{
			if (moveStarted)
			{
				return;
			}

			if (gridNode == null || gridNode == this.hoveredNode || this.selectedNode == gridNode ||
			    !gridNode.Walkable)
			{
				this.hoveredNode = null;

				// With no selection, the whole hover preview is removed. With a selection, only
				// the cursor and the cost label are hidden, so the selected preview stays visible.
				if (this.selectedNode == null)
				{
					this.HideHudHoverOpportunity();
					this.HideHudHoverCollectable();
					this.HideHudHover();
					this.HideOpportunityGridNodes();
					this.HideCollectableGridNodes();
					this.HideFov();
				}
				else
				{
					this.AppendStep(new StepHUDCursorHide());
					this.AppendStep(new StepHUDTacticalPointCostHide());
				}

				return;
			}

			// The raw tile is mapped to a tile the unit can stand on, based on the free move area.
			// The result must be in baseWalkableNodes; if the result is null, that test also
			// returns early.
			var gridNodeWalkable = this.GridNodeWalkable(gridNode);
			if (!baseWalkableNodes.Contains(gridNodeWalkable))
			{
				return;
			}

			if (gridNodeWalkable != null && gridNode != this.nodeMovable.GridNode)
			{
				if (!GetPath(gridNodeWalkable, ref fpTracerHover, out pathHover, out pathDistanceHover))
				{
					return;
				}

				var tacticalPointsCast =
					TaskINodeSkillableSkillMovePrepareUtils.GetTacticalPointCost(this.item, this.skill, pathHover,
						GetFirstMoveRange(), GetMoveRange(), bfsBaseWalkableNodes, pathDistanceHover);

				// The hovered tile is taken from the traced path's last tile, so it matches where
				// the unit would actually end up.
				gridNodeWalkable = pathHover.GetLast();
				this.hoveredNode = gridNodeWalkable;

				this.UpdateOpportunityHover(
					SearchINodeControllableFactory.GetOpportunityGridNodesWithAttackers(this.item as INodeControllable,
						pathHover));

				if (this.item.IsTechpriest())
				{
					this.UpdateCollectableHover(
						SearchINodeControllableFactory.GetGridNodesWithCollectables(this.item as INodeControllable,
							pathHover));
				}

				this.tacticalPointCastHover = tacticalPointsCast;

				this.ShowPathHover();
			}
			else
			{
				// Hovering the unit's own tile shows no path: the line and cursor are hidden when
				// nothing is selected.
				this.hoveredNode = nodeMovable.GridNode;

				if (this.selectedNode == null)
				{
					this.AppendStep(new StepHUDLineHide(this.item));
					this.AppendStep(new StepHUDCursorHide());
				}
			}

			this.ShowHudHover();
		}

		/// <summary>
		/// Traces a path to the destination through the flood search from Initialize, using the
		/// same grid mask and traversal rules. It returns false, with distance 0, when the trace
		/// has no last tile, meaning the destination cannot be reached. The distance is read before
		/// the seeker modifiers run.
		/// </summary>
		private bool GetPath(GridNode destination, ref FloodPathTracer fTracer, out GridPath gridPath,
			out float distance,
			bool blockThread = true)
		{
			distance = 0f;

			fTracer = FloodPathTracer.Construct(destination.Position, this.fpath);
			fTracer.nnConstraint.graphMask =
				BattleManager.GridManager.GetGraphMask(GridManager.GRID.Grid_1x1);
			fTracer.traversalProvider = this.nodeMovable.GetTraversalProvider();
			AstarPath.StartPath(fTracer);
			if (blockThread)
			{
				AstarPath.BlockUntilCalculated(fTracer);
			}

			gridPath = new GridPath(BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1), fTracer, null);

			if (gridPath.GetLast() == null)
			{
				return false;
			}

			distance = gridPath.GetDistance();
			gridPath.ApplyModifiers(this.nodeMovable.GetSeeker());
			
			return true;
		}

		/// <summary>
		/// Selection handler. A tile is accepted only if it is walkable and allowed, has a path,
		/// and is the tile the current hover path ends on. In practice the player must hover a tile
		/// before clicking it.
		/// </summary>
		private void OnSelected(GridNode gridNode)
		{
			if (moveStarted)
			{
				return;
			}

			var gridNodeWalkable = this.GridNodeWalkable(gridNode);
			if (gridNodeWalkable == null)
			{
				return;
			}

			if (!baseWalkableNodes.Contains(gridNodeWalkable))
			{
				return;
			}

			if (!GetPath(gridNodeWalkable, ref fpTracerSelected, out pathSelected, out pathDistanceSelected))
			{
				return;
			}

			if (this.pathHover == null)
			{
				return;
			}

			if (this.pathHover.GetLast() != gridNodeWalkable)
			{
				return;
			}

			// The previous selected HUD is hidden before selectedNode changes, so its elements are
			// cleared at the old position.
			this.HideHudBase();

			if (this.selectedNode == null)
			{
				// The noosphere view is switched on only for the first selection, not when an
				// existing selection is replaced.
				this.ActiveNoosphere();
			}

			this.HideHudSelected();
			this.selectedNode = gridNodeWalkable;

			this.UpdateOpportunitySelected(
				SearchINodeControllableFactory.GetOpportunityGridNodesWithAttackers(this.item as INodeControllable,
					pathSelected));
			if (this.item.IsTechpriest())
			{
				this.UpdateCollectableSelected(
					SearchINodeControllableFactory.GetGridNodesWithCollectables(this.item as INodeControllable,
						pathSelected));
			}

			this.tacticalPointCastSelected =
				TaskINodeSkillableSkillMovePrepareUtils.GetTacticalPointCost(this.item, this.skill, pathSelected,
					GetFirstMoveRange(), GetMoveRange(), bfsBaseWalkableNodes, pathDistanceSelected);

			// TP Cast (next move)
			this.tacticalPointCastSelectedNextMove = this.tacticalPointCastSelected;
			var firstMove = this.item.GetAttributes().GetValue<AttributeMovementRangeMax>() * 1f -
			                this.skill.GetData().nbUse;
			// Builds the reach radius left after the move. Full ranges are removed from the path
			// length, then the remainder is compared with the free first move. Example: range 4,
			// one use (first move 3), path 6. The loop leaves 2, so reserve is 3 - 2 = 1. With
			// path 3 the reserve is 0, which is below 0.99, so it becomes 4 - 0 = 4.
			var pathDistanceSelectedPointCastCalcul = pathDistanceSelected;
			while (pathDistanceSelectedPointCastCalcul > GetMoveRange())
			{
				pathDistanceSelectedPointCastCalcul -= GetMoveRange();
				this.tacticalPointCastSelectedNextMove += 1;
			}

			var reserveMove = firstMove - pathDistanceSelectedPointCastCalcul;
			if (reserveMove < 0)
			{
				reserveMove += GetMoveRange();
			}

			if (reserveMove < 0.99f)
			{
				reserveMove = GetMoveRange() - reserveMove;
				tacticalPointCastSelectedNextMove += 1;
			}

			if (this.tacticalPointCastSelectedNextMove > this.tacticalPointCastSelected)
			{
				this.tacticalPointCastSelectedNextMove = this.tacticalPointCastSelected + 1;
			}

			this.tacticalPointCastSelectedNextMove = this.tacticalPointCastHover;

			// Reach area from the selected tile with the reserve as its radius, and its outline.
			// The selected tile itself is excluded from the border.
			this.bfsSelectedWalkableNodes =
				new BFSGridNode(gridNodeWalkable, this.item.GetSize(), true);
			this.bfsSelectedWalkableNodes.distance = reserveMove;
			this.bfsSelectedWalkableNodes.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
			this.bfsSelectedWalkableNodes.Calculate();

			this.selectedOutlineMove =
				new GridBorderOutsideOutline(this.bfsSelectedWalkableNodes.GetAllNodes(),
					new HashSet<GridNode>() {gridNodeWalkable}, 0);

			this.ShowHudSelected();

			// Warns that melee skills will be disabled if enemies would be in melee at the
			// destination.
			if (SearchINodeControllableFactory.GetMeleeAggro(this.item, this.selectedNode).Count > 0)
			{
				this.AppendStep(new StepUISkillsAggroMeleeWillDisableShow());
			}
			else
			{
				this.AppendStep(new StepUISkillsAggroMeleeHide());
			}

			// Tutorial
			if (this.tacticalPointCastSelectedNextMove > 0 && !SaveManager.Get().dataArk.story.tutoBattleSelectMoveCognition.isEnded)
			{
				AppendStep(new StepUITutorialPopup(UITutoStoryManager.POSITION.MIDDLE,
						AssetLibrary.Get<StoryLibrary>().tutoBattleSelectMoveCognition.messages,
						SaveManager.Get().dataArk.story
							.tutoBattleSelectMoveCognition, TutoMoveEnd).SetStepStarted(() =>
					{
						this.contexts = InputManager.GetAllContexts().ToList();
						InputManager.SetContext<InputContextNone>(0);
						InputManager.SetContext<InputContextNone>(1);
					}
				));
			}
		}

		private void TutoMoveEnd()
		{
			InputManager.SetAllContexts(this.contexts);
		}

		/// <summary>
		/// Sets moveStarted before starting the routine, so hover and select input are ignored
		/// while the move runs.
		/// </summary>
		private void ValidateDestination()
		{
			moveStarted = true;
			StartBlackboxRoutine(StartMove());
		}

		/// <summary>
		/// Refuses validation only when the selected path costs points the player does not have. A
		/// cost of 0 always passes. The validate button's enabled state comes from this.
		/// </summary>
		private bool CanValidateMove()
		{
			if (this.tacticalPointCastSelected > 0 &&
			    !SearchNodePlayerConstraints.HasTacticalPoint(this.item.GetNodePlayer(),
				    this.tacticalPointCastSelected))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Drops the selection and returns to the base HUD. The noosphere view is turned off first,
		/// matching ActiveNoosphere in OnSelected.
		/// </summary>
		private void CancelDestination()
		{
			DeactiveNoosphere();
			this.HideHudSelected();
			this.selectedNode = null;
			this.ShowHudBase();
			this.hasMoveSelected = false;
		}

		private void Scan(NodeNecronProps node)
		{
			this.AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_Bouton_SCAN"));
			StartBlackboxRoutine(StartScan(node));
		}

		/// <summary>
		/// Runs the scan task and then ends the move skill. A scan therefore uses up the move
		/// action for this turn.
		/// </summary>
		private IEnumerator StartScan(NodeNecronProps node)
		{
			yield return this.Execute(new TaskNodeNecronPropsScan(node, this.item as NodeTechpriest));
			yield return this.Execute(new TaskINodeSkillableSkillEnd(this.item, this.skill));
		}

		/// <summary>
		/// Brings the hover threat preview up to date with a diff, so labels and highlights are
		/// only added or removed where they changed. Example: old {A:[u1,u2]} and new {A:[u2],
		/// B:[u3]} hide u1, show u3 and add a highlight on B. It does nothing while a destination
		/// is selected.
		/// </summary>
		private void UpdateOpportunityHover(Dictionary<GridNode, List<INodeControllable>> value)
		{
			if (this.selectedNode != null)
			{
				return;
			}

			// Remove + Add
			var rgUnitToDel = new HashSet<INodeControllable>();
			var rgUnitToAdd = new HashSet<INodeControllable>();
			var rgGridToDel = new HashSet<GridNode>(this.opportunityGridNodesWithAttackersHover.Keys);
			var rgGridToAdd = new HashSet<GridNode>();

			foreach (var listControllable in this.opportunityGridNodesWithAttackersHover.Values)
			{
				rgUnitToDel.UnionWith(listControllable);
			}

			foreach (var listControllable in value.Values)
			{
				foreach (var controllable in listControllable)
				{
					if (rgUnitToDel.Contains(controllable))
					{
						rgUnitToDel.Remove(controllable);
					}
					else
					{
						rgUnitToAdd.Add(controllable);
					}
				}
			}

			foreach (var gridNode in value.Keys)
			{
				if (rgGridToDel.Contains(gridNode))
				{
					rgGridToDel.Remove(gridNode);
				}
				else
				{
					rgGridToAdd.Add(gridNode);
				}
			}

			// The incoming map replaces the stored one before the visuals are updated, so the
			// count check below reflects the new path.
			this.opportunityGridNodesWithAttackersHover = value;

			// Update VFXs
			foreach (var controllable in rgUnitToDel)
			{
				this.AppendStep(new StepHUDINodeTextInfoForceHide(controllable));
			}

			foreach (var controllable in rgUnitToAdd)
			{
				this.AppendStep(new StepHUDINodeTextInfoShow(controllable, -1)
					.SetLine1(ScriptLocalization.HUD.ActionOpportunity, Color.red));
			}

			if (this.opportunityGridNodesWithAttackersHover.Count > 0)
			{
				this.AppendStep(new StepHUDMoveOpportunityShow(this.hoveredNode.Position));
			}
			else
			{
				this.AppendStep(new StepHUDMoveOpportunityHide());
			}


			// The tile is removed from the map even if it had no effect, which keeps the map
			// matching rgGridToDel.
			foreach (var gridNode in rgGridToDel)
			{
				if (this.vfxOpportunityGridNodes.ContainsKey(gridNode))
				{
					this.AppendStep(new StepGameObjectDestroy(this.vfxOpportunityGridNodes[gridNode].gameObject));
				}
				this.vfxOpportunityGridNodes.Remove(gridNode);
			}
			
			foreach (var gridNode in rgGridToAdd)
			{
				if (!this.vfxOpportunityGridNodes.ContainsKey(gridNode))
				{
					var stepVfxPlay =
						new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().highlightGridNodeOpportunity,
							gridNode.Position, gridNode.Position);
					stepVfxPlay.GetVfx().gameObject.SetActive(true);
					this.vfxOpportunityGridNodes.Add(gridNode, stepVfxPlay.GetVfx());
				}
			}
		}

		/// <summary>
		/// Same diff as UpdateOpportunityHover, applied to the selected path and with no early
		/// return. It shares vfxOpportunityGridNodes with the hover update, so a tile highlighted
		/// by hover is not highlighted a second time.
		/// </summary>
		private void UpdateOpportunitySelected(Dictionary<GridNode, List<INodeControllable>> value)
		{
			// Remove + Add
			var rgUnitToDel = new HashSet<INodeControllable>();
			var rgUnitToAdd = new HashSet<INodeControllable>();
			var rgGridToDel = new HashSet<GridNode>(this.opportunityGridNodesWithAttackersSelected.Keys);
			var rgGridToAdd = new HashSet<GridNode>();

			foreach (var listControllable in this.opportunityGridNodesWithAttackersSelected.Values)
			{
				rgUnitToDel.UnionWith(listControllable);
			}

			foreach (var listControllable in value.Values)
			{
				foreach (var controllable in listControllable)
				{
					if (rgUnitToDel.Contains(controllable))
					{
						rgUnitToDel.Remove(controllable);
					}
					else
					{
						rgUnitToAdd.Add(controllable);
					}
				}
			}

			foreach (var gridNode in value.Keys)
			{
				if (rgGridToDel.Contains(gridNode))
				{
					rgGridToDel.Remove(gridNode);
				}
				else
				{
					rgGridToAdd.Add(gridNode);
				}
			}


			this.opportunityGridNodesWithAttackersSelected = value;

			// Update VFXs
			foreach (var controllable in rgUnitToDel)
			{
				this.AppendStep(new StepHUDINodeTextInfoForceHide(controllable));
			}

			foreach (var controllable in rgUnitToAdd)
			{
				this.AppendStep(new StepHUDINodeTextInfoShow(controllable, -1)
					.SetLine1(ScriptLocalization.HUD.ActionOpportunity, Color.red));
			}

			if (this.opportunityGridNodesWithAttackersSelected.Count > 0)
			{
				this.AppendStep(new StepHUDMoveOpportunityShow(this.selectedNode.Position));
			}
			else
			{
				this.AppendStep(new StepHUDMoveOpportunityHide());
			}

			foreach (var gridNode in rgGridToDel)
			{
				if (this.vfxOpportunityGridNodes.ContainsKey(gridNode))
				{
					this.AppendStep(new StepGameObjectDestroy(this.vfxOpportunityGridNodes[gridNode].gameObject));
				}
				this.vfxOpportunityGridNodes.Remove(gridNode);
			}
			
			foreach (var gridNode in rgGridToAdd)
			{
				if (!this.vfxOpportunityGridNodes.ContainsKey(gridNode))
				{
					var stepVfxPlay =
						new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().highlightGridNodeOpportunity,
							gridNode.Position, gridNode.Position);
					stepVfxPlay.GetVfx().gameObject.SetActive(true);
					this.vfxOpportunityGridNodes.Add(gridNode, stepVfxPlay.GetVfx());
				}
			}
		}

		/// <summary>
		/// Diff update of the collectable preview on the hovered path, skipped while a destination
		/// is selected. The label says gain or gauge full depending on IsCognitionGaugeFull, and
		/// shows the collectable's point value.
		/// </summary>
		private void UpdateCollectableHover(Dictionary<GridNode, List<INodeTacticalPointCollectable>> value)
		{
			if (this.selectedNode != null)
			{
				return;
			}

			// Remove + Add
			var rgUnitToDel = new HashSet<INodeTacticalPointCollectable>();
			var rgUnitToAdd = new HashSet<INodeTacticalPointCollectable>();
			var rgGridToDel = new HashSet<GridNode>(this.gridNodesWithCollectablesHover.Keys);
			var rgGridToAdd = new HashSet<GridNode>();

			foreach (var listControllable in this.gridNodesWithCollectablesHover.Values)
			{
				rgUnitToDel.UnionWith(listControllable);
			}

			foreach (var listControllable in value.Values)
			{
				foreach (var controllable in listControllable)
				{
					if (rgUnitToDel.Contains(controllable))
					{
						rgUnitToDel.Remove(controllable);
					}
					else
					{
						rgUnitToAdd.Add(controllable);
					}
				}
			}

			foreach (var gridNode in value.Keys)
			{
				if (rgGridToDel.Contains(gridNode))
				{
					rgGridToDel.Remove(gridNode);
				}
				else
				{
					rgGridToAdd.Add(gridNode);
				}
			}

			this.gridNodesWithCollectablesHover = value;

			// Update VFXs
			foreach (var controllable in rgUnitToDel)
			{
				// A collectable that is also an opportunity attacker keeps its label, so the
				// threat warning is not hidden.
				if (!InOpportunityInfo(this.opportunityGridNodesWithAttackersHover, controllable))
				{
					this.AppendStep(new StepHUDINodeTextInfoForceHide(controllable));
				}
			}

			foreach (var controllable in rgUnitToAdd)
			{
				if (controllable is INodeDestroyable)
				{
					if (SearchNodePlayerConstraints.IsCognitionGaugeFull())
					{
						this.AppendStep(new StepHUDINodeTextInfoShow(controllable, -1)
							.SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Error_Cognition_Full,
								new object[] {controllable.GetTacticalPoint()}), ColorConstant.cognitionUIColor));
					}
					else
					{
						this.AppendStep(new StepHUDINodeTextInfoShow(controllable, -1)
							.SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition,
								new object[] {controllable.GetTacticalPoint()}), ColorConstant.cognitionUIColor));
					}
				}
				else
				{
					if (SearchNodePlayerConstraints.IsCognitionGaugeFull())
					{
						this.AppendStep(new StepHUDINodeTextInfoShow(controllable, -1)
							.SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Error_Cognition_Full,
								new object[] {controllable.GetTacticalPoint()}), ColorConstant.cognitionUIColor));
					}
					else
					{
						this.AppendStep(new StepHUDINodeTextInfoShow(controllable, -1)
							.SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition,
								new object[] {controllable.GetTacticalPoint()}), ColorConstant.cognitionUIColor));
					}
				}
			}

			foreach (var gridNode in rgGridToDel)
			{
				if (this.vfxCollectGridNodes.ContainsKey(gridNode))
				{
					this.AppendStep(new StepGameObjectDestroy(this.vfxCollectGridNodes[gridNode].gameObject));
				}
				this.vfxCollectGridNodes.Remove(gridNode);
			}
			
			foreach (var gridNode in rgGridToAdd)
			{
				if (!this.vfxCollectGridNodes.ContainsKey(gridNode))
				{
					var stepVfxPlay =
						new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().highlightGridNodeCollect,
							gridNode.Position, gridNode.Position);
					stepVfxPlay.GetVfx().gameObject.SetActive(true);
					this.vfxCollectGridNodes.Add(gridNode, stepVfxPlay.GetVfx());
				}
			}
		}

		private void UpdateCollectableSelected(Dictionary<GridNode, List<INodeTacticalPointCollectable>> value)
		{
			// Remove + Add
			var rgUnitToDel = new HashSet<INodeTacticalPointCollectable>();
			var rgUnitToAdd = new HashSet<INodeTacticalPointCollectable>();
			var rgGridToDel = new HashSet<GridNode>(this.gridNodesWithCollectablesSelected.Keys);
			var rgGridToAdd = new HashSet<GridNode>();

			foreach (var listControllable in this.gridNodesWithCollectablesSelected.Values)
			{
				rgUnitToDel.UnionWith(listControllable);
			}

			foreach (var listControllable in value.Values)
			{
				foreach (var controllable in listControllable)
				{
					if (rgUnitToDel.Contains(controllable))
					{
						rgUnitToDel.Remove(controllable);
					}
					else
					{
						rgUnitToAdd.Add(controllable);
					}
				}
			}

			foreach (var gridNode in value.Keys)
			{
				if (rgGridToDel.Contains(gridNode))
				{
					rgGridToDel.Remove(gridNode);
				}
				else
				{
					rgGridToAdd.Add(gridNode);
				}
			}

			this.gridNodesWithCollectablesSelected = value;

			// Update VFXs
			foreach (var controllable in rgUnitToDel)
			{
				if (!InOpportunityInfo(this.opportunityGridNodesWithAttackersSelected, controllable))
				{
					this.AppendStep(new StepHUDINodeTextInfoForceHide(controllable));
				}
			}

			foreach (var controllable in rgUnitToAdd)
			{
				if (controllable is INodeDestroyable)
				{
					this.AppendStep(new StepHUDINodeTextInfoShow(controllable, -1)
						.SetLine2(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition,
							new object[] {controllable.GetTacticalPoint()}), ColorConstant.cognitionUIColor));
				}
				else
				{
					this.AppendStep(new StepHUDINodeTextInfoShow(controllable, -1)
						.SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition,
							new object[] {controllable.GetTacticalPoint()}), ColorConstant.cognitionUIColor));
				}
			}

			foreach (var gridNode in rgGridToDel)
			{
				if (this.vfxCollectGridNodes.ContainsKey(gridNode))
				{
					this.AppendStep(new StepGameObjectDestroy(this.vfxCollectGridNodes[gridNode].gameObject));
				}
				this.vfxCollectGridNodes.Remove(gridNode);
			}
			
			foreach (var gridNode in rgGridToAdd)
			{
				if (!this.vfxCollectGridNodes.ContainsKey(gridNode))
				{
					var stepVfxPlay =
						new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().highlightGridNodeCollect,
							gridNode.Position, gridNode.Position);
					stepVfxPlay.GetVfx().gameObject.SetActive(true);
					this.vfxCollectGridNodes.Add(gridNode, stepVfxPlay.GetVfx());
				}
			}
		}

		/// <summary>
		/// Returns true when the node appears in any attacker list. A node that is not controllable
		/// becomes null through the cast and matches only a list that holds null.
		/// </summary>
		private bool InOpportunityInfo(Dictionary<GridNode, List<INodeControllable>> infos, INode node)
		{
			foreach (var info in infos.Values)
			{
				if (info.Contains(node as INodeControllable))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Redraws the base HUD from scratch. The free move outline is drawn only when the base
		/// move costs no points. The cognition outline is drawn when the player holds points and
		/// the unit can use them. Line names carry an index so HideBaseOutline can hide them by the
		/// same names.
		/// </summary>
		private void ShowHudBase()
		{
			this.HideHudBase();
			this.HideBaseOutline();

			var showBaseMovementRange = true;
			
			var cost = TaskINodeSkillableSkillMovePrepareUtils.GetBaseTacticalPointCost(this.item, this.skill);
			if (cost > 0)
			{
				showBaseMovementRange = false;
			}

			if (showBaseMovementRange)
			{
				var i = 0;
				foreach (var line in baseOutlineMove.GetLines())
				{
					this.AppendStep(new StepHUDLineDraw($"BaseMoveOutline{i}",
						line.GetPoints(), ColorConstant.defaultWorldColor, 4,
						Vector3.zero, AssetLibrary.Get<HUDLibrary>().matAreaLine));
					i++;
				}
			}

			if (this.item.GetNodePlayer().data.tacticalPoint > 0 && this.item.CanUseTacticalPoint())
			{
				var i = 0;
				foreach (var line in baseOutlineMoveAll.GetLines())
				{
					this.AppendStep(new StepHUDLineDraw($"BaseMoveOutlineAll{i}",
						line.GetPoints(), ColorConstant.cognitionWorldColor, 4,
						Vector3.zero, AssetLibrary.Get<HUDLibrary>().matAreaLine));
					i++;
				}
			}

			this.ShowScan();
		}

		/// <summary>
		/// For techpriests, marks the walkable hack tiles of every active, unscanned prop and shows
		/// its scan prompt. The prompt is told whether the unit already stands on one of those
		/// tiles. The markers are stored on the prop so HideScan can destroy them.
		/// </summary>
		private void ShowScan()
		{
			if (!(this.item is NodeTechpriest))
			{
				return;
			}

			foreach (var nodeNecronProps in SearchNodeNecronPropsFactory.GetAllNotScanned())
			{
				if (!SearchINodeDestroyableConstraints.Active(nodeNecronProps))
				{
					continue;
				}

				var containsGridNode = false;
				foreach (var tHackPosition in nodeNecronProps.hackPositions)
				{
					var gridNode = BattleManager.GridManager
						.GetGrid(GridManager.GRID.Grid_1x1).GetNode(tHackPosition.position);
					if (gridNode == null)
					{
						continue;
					}

					// This check comes before the walkability test, so standing on a hack tile
					// counts even if that tile is not walkable.
					if (this.item.GetGridNodes().Contains(gridNode))
					{
						containsGridNode = true;
					}

					if (!gridNode.Walkable)
					{
						continue;
					}

					var stepVfxPlay = new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().highlightGridNodeScanGreen,
						gridNode.Position);
					
					nodeNecronProps.vfxHackGridNode.Add(stepVfxPlay.GetVfx());
					this.AppendStep(stepVfxPlay);
				}

				this.AppendStep(new StepNodeNecronPropsScanShow(nodeNecronProps, containsGridNode));
			}
		}

		private void HideHudBase()
		{
			this.HideScan();
			this.HideHudHoverOpportunity();
			this.HideHudHoverCollectable();
		}

		/// <summary>
		/// Hides lines by the same indexed names ShowHudBase drew. This matches only while GetLines
		/// returns the same number of lines.
		/// </summary>
		private void HideBaseOutline()
		{
			if (this.baseOutlineMove != null)
			{
				var i = 0;
				foreach (var line in baseOutlineMove.GetLines())
				{
					this.AppendStep(new StepHUDLineHide($"BaseMoveOutline{i}"));
					i++;
				}
			}

			if (this.baseOutlineMoveAll != null)
			{
				var i = 0;
				foreach (var line in baseOutlineMoveAll.GetLines())
				{
					this.AppendStep(
						new StepHUDLineHide($"BaseMoveOutlineAll{i}"));
					i++;
				}
			}
		}

		private void HideScan()
		{
			if (!(this.item is NodeTechpriest))
			{
				return;
			}

			foreach (var nodeNecronProps in SearchNodeNecronPropsFactory.GetAllNotScanned())
			{
				this.AppendStep(new StepNodeNecronPropsScanHide(nodeNecronProps));
				foreach (var vfx in nodeNecronProps.vfxHackGridNode)
				{
					this.AppendStep(new StepGameObjectDestroy(vfx.gameObject));
				}

				nodeNecronProps.vfxHackGridNode.Clear();
			}
		}

		/// <summary>
		/// Shows the point cost over the hovered tile, red when unaffordable, and previews the
		/// spend on the cognition gauge. Field of view is refreshed only when nothing is selected.
		/// </summary>
		private void ShowHudHover()
		{
			if (this.tacticalPointCastHover > 0)
			{
				var colorLine = Color.white;

				if (!SearchNodePlayerConstraints.HasTacticalPoint(this.item.GetNodePlayer(), this.tacticalPointCastHover))
				{
					colorLine = Color.red;
				}

				this.AppendStep(new StepHUDTacticalPointCostShow(this.hoveredNode.Position,
					-this.tacticalPointCastHover, colorLine));
			}
			else
			{
				this.AppendStep(new StepHUDTacticalPointCostHide());
			}

			if (this.selectedNode == null)
			{
				this.AppendStep(new StepUICognitionPointsPreview(this.item.GetNodePlayer(),
					this.tacticalPointCastHover));
			}

			if (this.selectedNode != null)
			{
				return;
			}

			this.ShowFov(this.hoveredNode);
		}

		private void HideHudHoverOpportunity()
		{
			foreach (var controllables in this.opportunityGridNodesWithAttackersHover.Values)
			{
				foreach (var controllable in controllables)
				{
					this.AppendStep(new StepHUDINodeTextInfoForceHide(controllable));
				}
			}
		}

		private void HideHudHoverCollectable()
		{
			foreach (var controllables in this.gridNodesWithCollectablesHover.Values)
			{
				foreach (var controllable in controllables)
				{
					this.AppendStep(new StepHUDINodeTextInfoForceHide(controllable));
				}
			}
		}

		/// <summary>
		/// Draws the hover path and cursor. Colour precedence: default, then red for an attack of
		/// opportunity, then cognition colour for a paid move without threat. Grey, when the cost
		/// exceeds the points held, overrides all of them. Paths with one tile or fewer draw
		/// nothing.
		/// </summary>
		private void ShowPathHover()
		{
			if (this.pathHover == null || this.pathHover.GetPath().Count <= 1)
			{
				return;
			}

			var color = ColorConstant.defaultWorldColor;

			var isOpportunity = this.opportunityGridNodesWithAttackersHover.Count > 0;
			if (this.selectedNode != null)
			{
				isOpportunity = false;
			}

			if (isOpportunity)
			{
				color = Color.red;
			}

			if (this.tacticalPointCastHover > 0)
			{
				if (!isOpportunity)
				{
					color = ColorConstant.cognitionWorldColor;
				}

				if (this.tacticalPointCastHover > this.item.GetNodePlayer().data.tacticalPoint)
				{
					color = Color.grey;
				}
			}

			var offset = this.item.Get().GetCenterOffset();

			var vectorPath = this.pathHover.GetVectorPathForDisplay();
			if (vectorPath.Count > 1)
			{
				var gridNodePath = this.pathHover.GetPath();
				var last = gridNodePath[gridNodePath.Count - 1].Position;
				var beforeLast = gridNodePath[gridNodePath.Count - 2].Position;
				// The cursor's facing point is one step beyond the destination, in the direction
				// of the last step. Example: last step from (2,0) to (3,0) gives the point (4,0).
				var destination = this.hoveredNode.Position + (last - beforeLast);

				destination += offset;

				var offsetReal = Vector3.zero;
				offsetReal += offset;

				// Only the end points of the line are lowered by the centre offset's height, so
				// the line starts and ends at ground level.
				vectorPath[0] = new Vector3(vectorPath[0].x, vectorPath[0].y - offsetReal.y, vectorPath[0].z);
				vectorPath[vectorPath.Count - 1] = new Vector3(vectorPath[vectorPath.Count - 1].x,
					vectorPath[vectorPath.Count - 1].y - offsetReal.y, vectorPath[vectorPath.Count - 1].z);

				this.AppendStep(new StepHUDCursorShow(this.hoveredNode.Position, this.item.GetNodeRenderer(),
					destination, offset, this.item.GetSize(), color));
				if (this.selectedNode == null)
				{
					this.AppendStep(new StepHUDLineDraw(this.item, vectorPath, color, 4,
						offsetReal, AssetLibrary.Get<HUDLibrary>().matPathLine, this.item));
				}
			}
			else
			{
				// Fallback when the display path has one point: the direction is taken from the
				// unit's tile to the hovered tile instead.
				var destination = this.hoveredNode.Position + (this.hoveredNode.Position - item.GridNode.Position);
				destination += offset;

				this.AppendStep(new StepHUDCursorShow(this.hoveredNode.Position, this.item.GetNodeRenderer(),
					destination, offset, this.item.GetSize(), color));
				if (this.selectedNode == null)
				{
					this.AppendStep(new StepHUDLineHide(this.item));
				}
			}

			if (this.selectedNode == null)
			{
				foreach (var kvp in this.turretsTarget)
				{
					this.AppendStep(new StepHUDINodeWarningHide(kvp.Key));
					if (!kvp.Value.Contains(this.pathHover.GetLast()))
					{
						continue;
					}

					this.AppendStep(new StepHUDINodeWarningShow(kvp.Key));
				}
			}

			if (this.selectedNode == null)
			{
				this.ShowDeathmarkTargets();
			}
		}

		private void HideHudHover()
		{
			this.AppendStep(new StepHUDTacticalPointCostHide());
			this.AppendStep(new StepHUDCursorHide());
			this.AppendStep(new StepUICognitionPointsPreview(this.item.GetNodePlayer(), 0));
			this.AppendStep(new StepHUDLineHide(this.item));
		}

		/// <summary>
		/// Shows the validate button above the destination, enabled by CanValidateMove. It also
		/// shows the cost label, field of view and cognition preview, then the path. SetIndex(1)
		/// keeps these in a second slot, separate from the hover cursor and cost label.
		/// </summary>
		private void ShowHudSelected()
		{
			this.AppendStep(new StepHUDMoveValidateShow(this.selectedNode.Position + this.item.Get().GetCenterOffset(),
				this.CanValidateMove()));

			var showMovementRange = !(!this.item.CanUseTacticalPoint() && this.tacticalPointCastSelectedNextMove > 0);
			
			// Info Move Next
			if (showMovementRange)
			{
				var color = ColorConstant.defaultWorldColor;
				if (this.tacticalPointCastSelectedNextMove > 0)
				{
					color = ColorConstant.cognitionWorldColor;
					if (this.tacticalPointCastSelectedNextMove > this.item.GetNodePlayer().data.tacticalPoint)
					{
						color = Color.grey;
						
						showMovementRange = false;
					}
				}


			}

			if (this.tacticalPointCastSelected > 0)
			{
				var colorLine = Color.white;

				if (!SearchNodePlayerConstraints.HasTacticalPoint(this.item.GetNodePlayer(), this.tacticalPointCastSelected))
				{
					colorLine = Color.red;
				}

				this.AppendStep(new StepHUDTacticalPointCostShow(this.selectedNode.Position,
						-this.tacticalPointCastSelected, colorLine)
					.SetIndex(1));
			}
			else
			{
				this.AppendStep(new StepHUDTacticalPointCostHide().SetIndex(1));
			}

			this.ShowFov(this.selectedNode);
			this.AppendStep(new StepUICognitionPointsPreview(this.item.GetNodePlayer(),
				this.tacticalPointCastSelected));

			this.ShowPathSelected();
			this.hasMoveSelected = true;
		}

		private void HideHudSelectedOpportunity()
		{
			foreach (var controllables in this.opportunityGridNodesWithAttackersSelected.Values)
			{
				foreach (var controllable in controllables)
				{
					this.AppendStep(new StepHUDINodeTextInfoForceHide(controllable));
				}
			}
		}

		private void HideHudSelectedCollectable()
		{
			foreach (var controllables in this.gridNodesWithCollectablesSelected.Values)
			{
				foreach (var controllable in controllables)
				{
					this.AppendStep(new StepHUDINodeTextInfoForceHide(controllable));
				}
			}
		}

		/// <summary>
		/// Draws the selected path with the same colour precedence as the hover path, but
		/// opportunity always counts here. It then refreshes turret warnings and death mark
		/// previews.
		/// </summary>
		private void ShowPathSelected()
		{
			if (this.pathSelected == null || this.pathSelected.GetPath().Count <= 1)
			{
				return;
			}

			var color = ColorConstant.defaultWorldColor;

			var isOpportunity = this.opportunityGridNodesWithAttackersSelected.Count > 0;
			if (isOpportunity)
			{
				color = Color.red;
			}

			if (this.tacticalPointCastSelected > 0)
			{
				if (!isOpportunity)
				{
					color = ColorConstant.cognitionWorldColor;
				}

				if (this.tacticalPointCastSelected > this.item.GetNodePlayer().data.tacticalPoint)
				{
					color = Color.grey;
				}
			}

			var offset = this.item.Get().GetCenterOffset();

			var vectorPath = this.pathSelected.GetVectorPathForDisplay();
			if (vectorPath.Count > 1)
			{
				var gridNodePath = this.pathSelected.GetPath();
				var last = gridNodePath[gridNodePath.Count - 1].Position;
				var beforeLast = gridNodePath[gridNodePath.Count - 2].Position;
				var destination = this.selectedNode.Position + (last - beforeLast);

				destination += offset;

				var offsetReal = Vector3.zero;
				offsetReal += offset;

				vectorPath[0] = new Vector3(vectorPath[0].x, vectorPath[0].y - offsetReal.y, vectorPath[0].z);
				vectorPath[vectorPath.Count - 1] = new Vector3(vectorPath[vectorPath.Count - 1].x,
					vectorPath[vectorPath.Count - 1].y - offsetReal.y, vectorPath[vectorPath.Count - 1].z);

				this.AppendStep(new StepHUDCursorShow(this.selectedNode.Position, this.item.GetNodeRenderer(),
						destination, offset, this.item.GetSize(), color)
					.SetIndex(1));
				this.AppendStep(new StepHUDLineDraw(this.item, vectorPath, color, 4,
					offsetReal, AssetLibrary.Get<HUDLibrary>().matPathLine, this.item));
			}
			else
			{
				var destination = this.selectedNode.Position + (this.selectedNode.Position - item.GridNode.Position);
				destination += offset;

				this.AppendStep(new StepHUDCursorShow(this.selectedNode.Position, this.item.GetNodeRenderer(),
						destination, offset, this.item.GetSize(), color)
					.SetIndex(1));
				this.AppendStep(new StepHUDLineHide(this.item));
			}

			foreach (var kvp in this.turretsTarget)
			{
				this.AppendStep(new StepHUDINodeWarningHide(kvp.Key));
				if (!kvp.Value.Contains(this.pathHover.GetLast()))
				{
					continue;
				}

				this.AppendStep(new StepHUDINodeWarningShow(kvp.Key));
			}

			this.ShowDeathmarkTargets();
		}

		/// <summary>
		/// Hides everything ShowHudSelected showed, including indexed selected outline lines, and
		/// resets the cognition preview to zero.
		/// </summary>
		private void HideHudSelected()
		{
			this.AppendStep(new StepHUDMoveValidateHide());

			if (this.selectedOutlineMove != null)
			{
				var i = 0;
				foreach (var line in this.selectedOutlineMove.GetLines())
				{
					this.AppendStep(new StepHUDLineHide($"SelectedMoveOutline{i}"));
					i++;
				}
			}

			this.AppendStep(new StepHUDTacticalPointCostHide().SetIndex(1));
			this.AppendStep(new StepHUDCursorHide().SetIndex(1));
			this.AppendStep(new StepUICognitionPointsPreview(this.item.GetNodePlayer(), 0));
			this.AppendStep(new StepHUDLineHide(this.item));
		}

		/// <summary>
		/// Re-checks the path and the point balance right before moving, because the balance may
		/// have changed since selection. On refusal it clears moveStarted so input works again,
		/// adds an error step, and a techpriest shows a dialogue line picked from the list.
		/// </summary>
		private IEnumerator StartMove()
		{
			if (this.pathSelected == null)
			{
				moveStarted = false;
				yield break;
			}

			if (!SearchNodePlayerConstraints.HasTacticalPoint(this.item.GetNodePlayer(),
				this.tacticalPointCastSelected))
			{
				moveStarted = false;
				this.AddStepError();

				if (this.item is NodeTechpriest)
				{
					var bubbleDialogue = new List<string>
						{
							ScriptLocalization.Battle_Dialog.TP_NotEnoughCP_1,
						};

					var text = bubbleDialogue[UnityEngine.Random.Range(0, bubbleDialogue.Count)];

					this.AppendStep(new StepHUDINodeTextInfoShow(this.item, 2)
						.SetLine1(text, ColorConstant.msgActionForbidden));
				}
				
				yield break;
			}
			
			FmodExtensions.SafePlayOneShotAttached(Camera.main.gameObject, "event:/UI/M_UI_Move");
			
			// Move
			yield return this.Execute(new TaskINodeSkillableSkillMoveExecute(this.item, this.pathSelected));
			
			yield return this.Execute(new TaskINodeSkillableSkillEnd(this.item, this.skill));
		}

		/// <summary>
		/// Shows the distance from the hovered tile to each target the unit's main skills could
		/// reach from the given tile. It returns early when no tile is hovered.
		/// </summary>
		private void ShowFov(GridNode gridNode)
		{
			this.HideFov();

			if (this.hoveredNode == null)
			{
				return;
			}

			var targetsB = TaskINodeSkillableSkillMovePrepareUtils.GetTargetSkillables(this.item, this.mainSkills, gridNode);
			
			foreach (var targetSkillable in targetsB)
			{
				this.AppendStep(new StepHUDINodeDestroyableFOVDistanceShow(targetSkillable.target,
					BattleGameplayConfig.GetDistance(this.hoveredNode.Position + this.item.Get().GetCenterOffset(),
						targetSkillable.target.GetCenterPosition()), true, targetSkillable.skills));
			}
		}

		/// <summary>
		/// Clears field-of-view labels on every active enemy, not only the targets shown last time,
		/// so no label is left behind.
		/// </summary>
		private void HideFov()
		{
			foreach (var nodeDestroyable in SearchINodeDestroyableFactory.GetAllEnemyActive(this.item.GetPlayer())){
				this.AppendStep(new StepHUDINodeDestroyableFOVDistanceHide(nodeDestroyable));
			}
		}

		/// <summary>
		/// Tears down every HUD element in one pass: noosphere, selected and hover previews, base
		/// outline, turret warnings and death mark visuals. Deactivate calls it.
		/// </summary>
		private void HideHud()
		{
			this.DeactiveNoosphere();
			
			this.HideHudSelectedOpportunity();
			this.HideHudSelectedCollectable();
			this.AppendStep(new StepHUDMoveOpportunityHide());
			this.HideHudBase();
			this.HideBaseOutline();
			this.HideHudHover();
			this.HideHudSelected();
			this.AppendStep(new StepHUDTileGlitchesStop());

			foreach (var kvp in this.turretsTarget)
			{
				this.AppendStep(new StepHUDINodeWarningHide(kvp.Key));
			}

			foreach (var kvpDeathmark in this.deathmarkTargets)
			{
				this.AppendStep(new StepHUDINodeTextInfoForceHide(kvpDeathmark.Key));
			}

			this.HideDeathmarkTargetGridNodes();
		}

		/// <summary>
		/// Maps a tile to one the unit can stand on, using the free move reach area. OnHovered and
		/// OnSelected both go through it before any other check.
		/// </summary>
		private GridNode GridNodeWalkable(GridNode gridNode)
		{
			return TaskINodeSkillableSkillMovePrepareUtils.GridNodeWalkable(item, gridNode, this.bfsBaseWalkableNodes);
		}
	}
}
