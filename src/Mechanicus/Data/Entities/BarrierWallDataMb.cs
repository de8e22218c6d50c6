/*
 * Resizes a barrier wall's node to match its space value on every inspector draw. OnInspectorGUI
 * runs the base drawing and then OnSpaceChange, which places both fences, centres or half-shifts
 * the wall obstacle and collider, and scales them to space and to space plus 2. It then sets the
 * laser container half a unit inside the left fence and stretches each child LineRenderer across
 * the gap. It returns early without a node or entity.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class BarrierWallDataMb : EntityDataMb<NodeBarrierWall, BarrierWall>
    {
        private void OnSpaceChange()
        {
            NodeBarrierWall node = GetComponentInChildren<NodeBarrierWall>();
            if (node == null || entity == null)
            {
                return;
            }

            // Odd widths centre on the origin: space 3 gives fences at -2 and 2, a wall 3 wide and
            // a collider 5 wide.
            float baseLeft = -entity.space / 2f - 0.5f;
            float baseRight = entity.space / 2f + 0.5f;
            node.wallObstacle.transform.localPosition =
                new Vector3(0, node.wallObstacle.transform.localPosition.y, node.wallObstacle.transform.localPosition.z);
            node.objectCollider.transform.localPosition =
                new Vector3(0, node.objectCollider.transform.localPosition.y, node.objectCollider.transform.localPosition.z);
            // Even widths shift half a unit to the right: space 4 gives fences at -2 and 3, with
            // the wall and collider at x 0.5 and widths of 4 and 6.
            if (entity.space % 2 == 0)
            {
                baseLeft = -(entity.space - 1f) / 2f - 0.5f;
                baseRight = entity.space / 2f + 1;
                node.wallObstacle.transform.localPosition =
                    new Vector3(0.5f, node.wallObstacle.transform.localPosition.y, node.wallObstacle.transform.localPosition.z);
                node.objectCollider.transform.localPosition =
                    new Vector3(0.5f, node.objectCollider.transform.localPosition.y, node.objectCollider.transform.localPosition.z);
            }

            node.rightFence.transform.localPosition = new Vector3(baseRight, 0, 0);
            node.leftFence.transform.localPosition = new Vector3(baseLeft, 0, 0);
            node.wallObstacle.transform.localScale =
                new Vector3(entity.space, node.wallObstacle.transform.localScale.y, node.wallObstacle.transform.localScale.z);
            node.objectCollider.transform.localScale =
                new Vector3(entity.space + 2, node.objectCollider.transform.localScale.y, node.objectCollider.transform.localScale.z);

            Vector3 laserPos = node.leftFence.transform.localPosition;
            laserPos.x = laserPos.x + 0.5f;
            node.containerLaser.transform.localPosition = laserPos;

            foreach (LineRenderer line in node.containerLaser.GetComponentsInChildren<LineRenderer>(true))
            {
                Vector3[] positions = new Vector3[line.positionCount];
                line.GetPositions(positions);
                // The first point sits at the container origin and the rest sit at the inner fence
                // gap, which equals space in either case (3 for space 3, 4 for space 4).
                for (var index = 0; index < line.positionCount; index++)
                    if (index == 0)
                        line.SetPosition(index, new Vector3(0, positions[index].y, positions[index].z));
                    else
                        line.SetPosition(index,
                            new Vector3((baseRight - 0.5f) - (baseLeft + 0.5f), positions[index].y, positions[index].z));
            }
        }

        protected override void OnInspectorGUI()
        {
            base.OnInspectorGUI();
            OnSpaceChange();
        }
    }
}
