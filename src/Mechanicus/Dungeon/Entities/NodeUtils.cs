
/*
 * Helpers that build node geometry at runtime: four hit points around a node, and removal of a
 * node object while keeping one child.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public static class NodeUtils
    {
        /// <summary>
        /// Places four hit points at the corners of a square, 1.1 high and shifted by the node's
        /// centre offset, then refreshes the renderer's points. The corner distance is half the
        /// size minus 0.2: size 1 gives 0.3, and size 2 gives 0.8.
        /// </summary>
        public static void AddHitPoints(INode iNode, Transform parent)
        {
            var size = iNode.GetSize();
            float pos = ((1f * size)/2f) - 0.20f;
            //first point
            GameObject pointHit200 = new GameObject("POINT_HIT_200");
            pointHit200.transform.SetParent(parent);
            var position = Vector3.zero;
            position.x -= pos;
            position.y = 1.1f;
            position.z -= pos;
            position += iNode.Get().GetCenterOffset();
            pointHit200.transform.localPosition = position;

            //second point
            GameObject pointHit201 = new GameObject("POINT_HIT_201");
            pointHit201.transform.SetParent(parent);
            position = Vector3.zero;
            position.x += pos;
            position.y = 1.1f;
            position.z -= pos;
            position += iNode.Get().GetCenterOffset();
            pointHit201.transform.localPosition = position;

            //third point
            GameObject pointHit202 = new GameObject("POINT_HIT_202");
            pointHit202.transform.SetParent(parent);
            position = Vector3.zero;
            position.x += pos;
            position.y = 1.1f;
            position.z += pos;
            position += iNode.Get().GetCenterOffset();
            pointHit202.transform.localPosition = position;

            //fourth point
            GameObject pointHit203 = new GameObject("POINT_HIT_203");
            pointHit203.transform.SetParent(parent);
            position = Vector3.zero;
            position.x -= pos;
            position.y = 1.1f;
            position.z += pos;
            position += iNode.Get().GetCenterOffset();
            pointHit203.transform.localPosition = position;

            iNode.Get().nodeRenderer.RefreshPoints();

        }

        #region Danger
        /// <summary>
        /// Moves keepObject under parent before destroying node so that it survives, then despawns
        /// every INode component on node. Unity defers Destroy to the end of the frame, so those
        /// components can still be read here.
        /// </summary>
        public static void RemoveNode(GameObject keepObject, GameObject node, Transform parent)
        {
            keepObject.transform.SetParent(parent);
            GameObject.Destroy(node);
            var iNodes = node.GetComponents<INode>();
            foreach(var iNode in iNodes)
            {
                iNode.Despawn();
            }
        }

    }
    #endregion
}
