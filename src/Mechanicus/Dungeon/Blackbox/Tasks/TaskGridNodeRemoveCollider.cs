/*
 * Destroys a collider's GameObject, then refreshes the pathfinding connections of every grid node
 * its bounds covered, in each grid room.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.Utils.YieldInstruction;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskGridNodeRemoveCollider : TaskItem<Collider>
    {
        public TaskGridNodeRemoveCollider(Collider collider) : base(collider) { }

        public override IEnumerator Execute()
        {
            // The bounds are read before destruction because the collider can't be queried once it
            // is gone.
            Bounds bounds = item.bounds;
            
            Object.Destroy(item.gameObject);
            // Unity destroys the object at the end of the frame, so waiting one frame lets the
            // refresh run with the collider already removed.
            yield return new CustomWaitForNextFrame();
            
            foreach (Vector3 coordinate in GridManager.GetGridNodeCoordinates(bounds))
            {
                foreach (GridRoom gridRoom in BattleManager.GridManager.GetGrids())
                {
                    ZenveVik.PathFinding.GridNode gridNode = gridRoom.GetNode(coordinate);
                    if (gridNode == null) { continue; }
                    gridNode.RefreshConnections();
                }
            }
        }

    }
}
