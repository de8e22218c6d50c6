/*
 * Execute task for a scarab trap node. When run, it spawns a scarab entity from a random mission
 * spawn config onto the trap's position. It then sets its count and max life, shows its name and
 * health briefly, and makes the grid cell unwalkable. It links the scarabs to the trap, refreshes
 * the node's state, turns units toward their closest enemies, and adds the new entity to the turn
 * order. CanExecute is a separate static check that blocks the trap while any active live
 * controllable stands on its grid node.
 */
using System.Collections;
using UnityEngine;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveScarabsTrapExecute : TaskINodeInteractive<NodeScarabsTrap>
    {
        public TaskINodeInteractiveScarabsTrapExecute() : base() { }

        /// <summary>
        /// Compares grid nodes by reference against every active live controllable. The trap is
        /// allowed only when none occupy its node.
        /// </summary>
        public static bool CanExecute(INodeInteractive nodeInteractive)
        {
            var gridNode = nodeInteractive.GridNode;

            foreach (var nodeControllable in SearchINodeControllableFactory.GetAllActiveAlive())
            {
                if (nodeControllable.GridNode == gridNode)
                {
                    return false;
                }
            }

            return true;
        }
        
        public override IEnumerator Execute()
        {
            var spawnNodeData = DungeonManager
                .mission
                .GetRandomSpawnConfig();
            // Only a NecronScarab is used. Any other entity, or none, ends the task with no
            // changes.
            var entityNecronScarab = spawnNodeData.CreateScarabTrapEntity() as NecronScarab;
            if (entityNecronScarab == null)
            {
                yield break;
            }
            
            ((IEntity)entityNecronScarab).Reset();

            // The count is saved and zeroed for the spawn task, then written back into both the
            // node data's initialNumber and the entity. For example, a count of 5 spawns with 0,
            // and afterwards initialNumber and number are both 5.
            int scarabNumber = entityNecronScarab.number;
            entityNecronScarab.number = 0;
            yield return Execute(new TaskEntitySpawnFactory(
                entityNecronScarab,
                nodeInteractive.Node.Position
            ));
            entityNecronScarab.Node.data.initialNumber =  scarabNumber;
            entityNecronScarab.number = scarabNumber;

            // Waits one frame after spawning and restoring the count before recording the max-life
            // action.
            yield return new CustomWaitForNextFrame();
            AddAction(new ActionNodeScarabSetMaxLife(entityNecronScarab.Node));

            // The HUD show and hide steps run only when the spawned node is destroyable, and both
            // checks use the same condition.
            var destroyable = entityNecronScarab.Node as INodeDestroyable;
            if (destroyable != null)
            {
                AppendStep(
                    new StepHUDINodeTextInfoShow(destroyable, -1f)
                        .SetLine1(
                            destroyable.GetName(),
                            ColorConstant.msgActionStandard
                        ));
                    
                AppendStep(new StepHUDINodeDestroyableHealthShow(
                    destroyable,
                    -1f
                ));
            }

            // Places the scarab node on the trap's position; it is then shown.
            AddAction(new ActionINodeTeleport(
                entityNecronScarab.Node,
                nodeInteractive.Node.Position,
                true
            ));
            
            AppendStep(new StepGameObjectShow(entityNecronScarab.Node.gameObject));

            // Looks up the trap's cell on the 1x1 grid and marks it unwalkable, so the spawned
            // scarab occupies that cell.
            var entityGridNode = BattleManager.GridManager
                .GetGrid(GridManager.GRID.Grid_1x1).GetNode(nodeInteractive.Node.Position);
            AddAction(new ActionGridNodeWalkable(entityGridNode, false));
            
            // Passes the restored initialNumber, so the trap link uses the count saved before the
            // zeroed spawn.
            yield return Execute(new TaskNodeScarabAddScarabTrap(
                entityNecronScarab.Node,
                nodeInteractive,
                entityNecronScarab.Node.data.initialNumber
            ));
            
            yield return Execute(new TaskNodeRefreshState(
                entityNecronScarab.Node.Node,
                true,
                true
            ));
            
            // Holds the HUD for 0.5 seconds before the text and health displays are hidden.
            AppendStep(new StepWait(0.5f));
            
            if (destroyable != null)
            {
                AppendStep(new StepHUDINodeTextInfoHide(destroyable));
                AppendStep(new StepHUDINodeDestroyableHealthHide(destroyable));
            }

            yield return Execute(new TaskUnitsLookAtClosestEnemies(
                180
            ));
            
            // Recorded last, so the scarab joins the turn order only after spawning, linking and
            // refresh have been queued.
            AddAction(new ActionTurnEntityAdd(
                BattleManager.TurnManager,
                entityNecronScarab.Node
            ));
        }
    }
}
