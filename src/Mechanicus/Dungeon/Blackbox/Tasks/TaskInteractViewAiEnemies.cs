/*
 * Shows how far the player's enemies can reach, as HUD outlines while input context T is active.
 * Execute builds reach data for each active, alive enemy: a BFS of walkable nodes within its
 * remaining move uses, border outlines, attackable nodes and offset positions. These sets are
 * merged into one all-enemies object, and its before-attack outline is drawn in blue. After
 * Activate, hover events drive the display. Hovering a unit whose player's faction is NECRON swaps
 * the combined outline for that unit's own, and leaving the unit restores the combined view.
 * Deactivate unsubscribes from hover and hides both outlines, and relies on Execute having built
 * allData first.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskInteractViewAiEnemies<T> : Task, ITaskSubMultiple, ITaskActive where T : InputContext
    {
        /// <summary>
        /// Last unit reported by the hover event. The handler compares the next hover against it to
        /// detect a change, and HoverCharacter reads it.
        /// </summary>
        private INodeControllable lastNodeControllableHovered;
        /// <summary>
        /// Data drawn for the hovered unit, or null when none has been looked up; HideData treats
        /// null as nothing to hide.
        /// </summary>
        private TaskInteractViewAiEnemiesData currentData = null;

        /// <summary>
        /// Per-enemy reach data keyed by unit, filled in Execute; Dictionary.Add throws if the same
        /// unit appears twice.
        /// </summary>
        private Dictionary<INodeControllable, TaskInteractViewAiEnemiesData>
            enemiesData = new Dictionary<INodeControllable, TaskInteractViewAiEnemiesData>();

        private TaskInteractViewAiEnemiesAllData allData;

        public TaskInteractViewAiEnemies() : base()
        {
        }

        public override IEnumerator Execute()
        {
            // allData must exist before the hover handler or Deactivate use it, since both read
            // its outlines without a null check on allData itself.
            allData = new TaskInteractViewAiEnemiesAllData();
            foreach (var enemy in SearchINodeControllableFactory.GetAllEnemyActiveAlive(DungeonManager.GetMechanicus()
                .GetPlayer()))
            {
                var data = new TaskInteractViewAiEnemiesData(enemy);
                enemiesData.Add(enemy, new TaskInteractViewAiEnemiesData(enemy));
                // Union sets merge overlapping reach, so a tile reachable by several enemies
                // appears once in the combined outline.
                allData.walkableNodes.UnionWith(data.bfsWalkableNodes.GetNodes());
                allData.walkableNodesBeforeAttack.UnionWith(data.bfsWalkableNodesBeforeAtk.GetNodes());
                allData.attackablePositions.UnionWith(data.attackablePositions);
            }

            // Outlines are built only after every enemy's nodes are merged, because each outline
            // depends on the full union.
            allData.Calculate();
            ShowAllData();
            yield break;
        }

        void ITaskActive.Activate()
        {
            // The handler is a method group, so the same delegate can be removed in Deactivate.
            InputManager.Get<T, InputInterpreterINodeControllable>().OnHovered += OnHovered;
        }

        void ITaskActive.Deactivate()
        {
            InputManager.Get<T, InputInterpreterINodeControllable>().OnHovered -= OnHovered;
            // Hiding both the combined and the hovered data leaves none of this task's lines on
            // screen after deactivation.
            HideAllData();
            HideData(currentData);
        }

        TaskConfig.SUBTASK_TYPE ITaskSub.GetSubTaskType()
        {
            return TaskConfig.SUBTASK_TYPE.INTERACT;
        }

        private TaskInteractViewAiEnemiesData GetData(INodeControllable nodeControllable)
        {
            // TryGetValue leaves data null for a unit that was not among the enemies at Execute
            // time, so ShowData and HideData then do nothing.
            enemiesData.TryGetValue(nodeControllable, out TaskInteractViewAiEnemiesData data);
            return data;
        }

        private void ShowAllData()
        {
            foreach (var line in allData.outlineWalkableNodesBeforeAtk.GetLines())
            {
                // Only the before-attack outline is drawn. Hiding also clears the walkable outline
                // and the attackable shape, which is harmless if they were never drawn.
                AppendStep(new StepHUDLineDraw(line, line.GetPoints(), Color.blue));
            }
        }

        private void HideAllData()
        {
            if (allData.outlineWalkableNodes != null)
            {
                foreach (GridBorderLine3 line in allData.outlineWalkableNodes.GetLines())
                {
                    AppendStep(new StepHUDLineHide(line));
                }
            }

            if (allData.outlineWalkableNodesBeforeAtk != null)
            {
                foreach (GridBorderLine3 line in allData.outlineWalkableNodesBeforeAtk.GetLines())
                {
                    AppendStep(new StepHUDLineHide(line));
                }
            }

            // The shape key joins the object's hash code with "attackable", so each data object
            // addresses its own HUD shape.
            AppendStep(new StepHUDShapeHide(allData.GetHashCode() + "attackable"));
        }

        private void OnHovered(INodeControllable nodeControllable)
        {
            // For example, moving from unit A to unit B first hides A and restores the combined
            // view, then draws B. Hovering A again without a change skips the hide and redraws A.
            // A null hover hides the last unit, then clears it, so the later HoverCharacter(true)
            // returns early.
            if (nodeControllable == null || nodeControllable != lastNodeControllableHovered)
            {
                HoverCharacter(false);
            }

            lastNodeControllableHovered = nodeControllable;
            HoverCharacter(true);
        }

        private void HoverCharacter(bool isOver)
        {
            if (lastNodeControllableHovered == null) return;
            // Units of any other faction leave the current display untouched, for both entering
            // and leaving.
            if (lastNodeControllableHovered.GetPlayer().Faction.type != Faction.TYPE.NECRON) return;

            if (!isOver)
            {
                HideData(currentData);
                ShowAllData();
            }
            else
            {
                // The lookup may return null, and ShowData then draws nothing while the combined
                // outline is still hidden.
                currentData = GetData(lastNodeControllableHovered);
                ShowData(currentData);
                HideAllData();
            }
        }

        private void ShowData(TaskInteractViewAiEnemiesData data)
        {
            if (data == null) return;

            foreach (var line in data.outlineWalkableNodesBeforeAtk.GetLines())
            {
                AppendStep(new StepHUDLineDraw(line, line.GetPoints(), Color.blue));
            }
        }

        private void HideData(TaskInteractViewAiEnemiesData data)
        {
            if (data == null) return;

            if (data.outlineWalkableNodes != null)
            {
                foreach (GridBorderLine3 line in data.outlineWalkableNodes.GetLines())
                {
                    AppendStep(new StepHUDLineHide(line));
                }
            }

            if (data.outlineWalkableNodesBeforeAtk != null)
            {
                foreach (GridBorderLine3 line in data.outlineWalkableNodesBeforeAtk.GetLines())
                {
                    AppendStep(new StepHUDLineHide(line));
                }
            }

            // Uses the same hash-based key scheme as HideAllData, so per-unit and combined shapes
            // never share a name.
            AppendStep(new StepHUDShapeHide(data.GetHashCode() + "attackable"));
        }
    }

    /// <summary>
    /// Combined reach of all enemies: node sets merged in Execute, and outlines filled only when
    /// Calculate is called.
    /// </summary>
    public class TaskInteractViewAiEnemiesAllData
    {
        public HashSet<GridNode> walkableNodes = new HashSet<GridNode>();
        public HashSet<GridNode> walkableNodesBeforeAttack = new HashSet<GridNode>();
        public HashSet<Vector3> attackablePositions = new HashSet<Vector3>();
        public GridBorderOutsideOutline outlineWalkableNodes;
        public GridBorderOutsideOutline outlineWalkableNodesBeforeAtk;

        public TaskInteractViewAiEnemiesAllData()
        {
        }

        public void Calculate()
        {
            // A null second argument and 0 are passed here, unlike the per-enemy outlines, which
            // pass the unit's own node.
            outlineWalkableNodes = new GridBorderOutsideOutline(walkableNodes, null, 0);
            outlineWalkableNodesBeforeAtk = new GridBorderOutsideOutline(walkableNodesBeforeAttack, null, 0);
        }
    }

    public class TaskInteractViewAiEnemiesData
    {
        public INodeSkillable nodeSkillable;
        public BFSGridNode bfsWalkableNodes;
        public BFSGridNode bfsWalkableNodesBeforeAtk;
        public HashSet<GridNode> attackableNodes;
        public HashSet<Vector3> attackablePositions = new HashSet<Vector3>();
        public GridBorderOutsideOutline outlineWalkableNodes;
        public GridBorderOutsideOutline outlineWalkableNodesBeforeAtk;

        /// <summary>
        /// All reach data is computed eagerly in the constructor, so it reflects the unit's state
        /// at creation and is not refreshed afterwards.
        /// </summary>
        public TaskInteractViewAiEnemiesData(INodeSkillable nodeSkillable)
        {
            this.nodeSkillable = nodeSkillable;
            Calculate();
        }

        private void Calculate()
        {
            bfsWalkableNodes = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(), true);
            bfsWalkableNodes.returnStart = true;
            // The search distance is the move skill's remaining uses this turn as a float; for
            // example, 3 remaining uses gives a distance of 3.
            bfsWalkableNodes.distance = nodeSkillable.GetSkills().GetSkillMove().GetRemainingUseInTurn() * 1f;
            bfsWalkableNodes.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
            bfsWalkableNodes.Calculate();

            bfsWalkableNodesBeforeAtk = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(), true);
            bfsWalkableNodesBeforeAtk.returnStart = true;
            bfsWalkableNodesBeforeAtk.distance = nodeSkillable.GetSkills().GetSkillMove().GetRemainingUseInTurn() * 1f;
            bfsWalkableNodesBeforeAtk.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
            bfsWalkableNodesBeforeAtk.Calculate();

            outlineWalkableNodes = new GridBorderOutsideOutline(bfsWalkableNodes.GetNodes(),
                new HashSet<GridNode> {nodeSkillable.GridNode}, 0);

            outlineWalkableNodesBeforeAtk = new GridBorderOutsideOutline(bfsWalkableNodesBeforeAtk.GetNodes(),
                new HashSet<GridNode> {nodeSkillable.GridNode}, 0);

            attackableNodes = new HashSet<GridNode>();
            // For every reachable node and every enabled targeting skill, a target search from
            // that node adds the nodes the skill could hit. The cost grows with reachable nodes
            // multiplied by skills.
            foreach (GridNode node in bfsWalkableNodesBeforeAtk.GetNodes())
            {
                foreach (ISkill skill in nodeSkillable.GetSkills().GetEnabledSkillsBehaviours<SkillBehaviourTarget>())
                {
                    var targetSearch = new TargetDestroyableSearch(nodeSkillable,
                        skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
                    targetSearch.SetOrigin(node);
                    // The search looks at the origin node's own position, so only the origin, not
                    // a facing direction, shapes the result.
                    targetSearch.SetLookAt(node.Position);
                    targetSearch.SearchTarget(true);
                    attackableNodes.UnionWith(targetSearch.GetNodes());
                }
            }

            // Attackable positions are stored as offsets from the 1x1 grid node under the room's
            // transform position. For example, an attackable node at (5,0,7) with the room node at
            // (2,0,3) gives (3,0,4).
            var grid1X1 = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1);
            var heroNode = grid1X1.GetNode(BattleManager.room.transform.position);

            foreach (var nodeAttackable in attackableNodes)
            {
                attackablePositions.Add(new Vector3(
                    nodeAttackable.x - heroNode.x,
                    nodeAttackable.y - heroNode.y,
                    nodeAttackable.z - heroNode.z
                ));
            }
        }
    }
}
