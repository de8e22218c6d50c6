/*
 * Opens a sarcophagus and releases a unit from it. The unit comes from the node's override spawn,
 * or else from the mission's random spawn config. It is spawned on the sarcophagus and shown
 * facing the spawn cell while the lid opens. It then walks onto that cell and is added to the turn
 * manager last. CanExecute refuses when the spawn cell is not walkable.
 */
using System.Collections;
using System.Linq;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveSarcophagusExecute : TaskINodeInteractive<NodeSarcophagus> {
        public static bool CanExecute(INodeInteractive nodeInteractive) {
            // Executable only when the 1x1 grid cell under the spawn position is walkable, because
            // the released unit walks onto it.
            GridNode gridNode = GetSpawnGridNode(nodeInteractive as NodeSarcophagus);

            if (!gridNode.Walkable) {
                return false;
            }

            return true;
        }

        public override IEnumerator Execute() {
            IEntityControllable entityControllable = null;

            if (nodeInteractive.data.overrideSpawn != null) {
                entityControllable = nodeInteractive.data.overrideSpawn;
            }
            else {
                entityControllable = DungeonManager.mission.GetRandomSpawnConfig().CreateSarcophagusEntity();
            }

            // With no unit from either source there is nothing to release, so no step is appended.
            if (entityControllable == null) {
                yield break;
            }

            entityControllable.Reset();
            yield return Execute(new TaskEntitySpawnFactory(entityControllable, ((INode)nodeInteractive).Position));
            INodeControllable nodeControllable = entityControllable.GetNodeControllable();

            GridNode gridNode = GetSpawnGridNode(nodeInteractive);
            Animator animator = nodeControllable.Get().nodeRenderer.Get<NodeRenderer3DModel>().Animator;

            // Animation speed is held at zero while the unit turns, appears and the lid opens, and
            // is then set back to one.
            AppendStep(new StepAnimatorSetSpeed(animator, 0f));
            AppendStep(new StepINodeLookAt(nodeControllable, gridNode.Position));
            AppendStep(new StepGameObjectShow(nodeControllable.Get().gameObject));
            AppendStep(new StepNodeSarcuophagusOpen(nodeInteractive));

            AppendStep(new StepAnimatorSetSpeed(animator, 1f));
            
            INodeDestroyable nodeDestroyable = nodeControllable as INodeDestroyable;

            if (nodeDestroyable != null) {
                // Name and health are shown only for units that can be destroyed, and they are
                // hidden again after the walk and the half-second wait.
                AppendStep(new StepHUDINodeTextInfoShow(nodeControllable, -1f).SetLine1(nodeDestroyable.GetName(), ColorConstant.msgActionStandard));
                AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable, -1f));
            }
            
            // The path runs from the unit's spawned position to the spawn cell, and its moves are
            // wrapped between move-began and move-ended actions.
            var path = new GridPath(new[] {nodeControllable.Position, gridNode.Position});
            this.AddAction(new ActionINodeSkillableMoveBeganFactory(nodeControllable));

            foreach (Vector3 point in path.GetVectorPath()) {
                // Points equal to the first one are the starting spot and get no move action.
                if (point == path.GetVectorPath().First()) {
                    continue;
                }

                this.AddAction(new
                    ActionINodeSkillableMoveFactory(nodeControllable, point, nodeControllable.GetAttributes().GetValue<AttributeMovementSpeed>())
                );
            }

            this.AddAction(new ActionINodeSkillableMoveEndedFactory(nodeControllable));
            yield return Execute(new TaskNodeRefreshState(nodeControllable.Get(), true, true));

            AppendStep(new StepWait(0.5f));
            
            if (nodeDestroyable != null) {
                AppendStep(new StepHUDINodeTextInfoHide(nodeControllable));
                AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
            }

            // The unit joins the turn order only after it has reached the spawn cell.
            this.AddAction(new ActionTurnEntityAdd(BattleManager.TurnManager, nodeControllable));
        }

        /// <summary>
        /// Looks up the spawn position on the 1x1 grid; CanExecute and Execute both use it, so they
        /// check the same cell.
        /// </summary>
        private static GridNode GetSpawnGridNode(NodeSarcophagus nodeInteractive) {
            GridNode gridNode = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(nodeInteractive.spawnPosition.position);
            return gridNode;
        }
    }
}
