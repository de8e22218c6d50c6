/*
 * Resizes a barrier's node to match its space value on every inspector draw. OnInspectorGUI runs
 * the base drawing and then OnSpaceChange, which places both fences, centres or half-shifts the
 * collider and widens it, puts the laser container beside the left fence and stretches each child
 * LineRenderer across the gap. It returns early when the node or entity is missing.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class BarrierDataMb : EntityDataMb<NodeBarrier, Barrier>
    {
        private void OnSpaceChange()
        {
            NodeBarrier node = GetComponentInChildren<NodeBarrier>();
            if (node == null || entity == null)
            {
                return;
            }

            // Odd widths centre on the origin: space 3 puts the fences at -2.5 and 2.5 and the
            // collider at x 0.
            float baseLeft = -entity.space / 2f - 1;
            float baseRight = entity.space / 2f + 1;

            node.objectCollider.transform.localPosition =
                new Vector3(0, node.objectCollider.transform.localPosition.y, node.objectCollider.transform.localPosition.z);
            // Even widths shift half a unit to the right: space 4 puts the fences at -2.5 and 3.5
            // and the collider at x 0.5.
            if (entity.space % 2 == 0)
            {
                baseLeft = -(entity.space - 1f) / 2f - 1;
                baseRight = entity.space / 2f + 1.5f;
                node.objectCollider.transform.localPosition =
                    new Vector3(0.5f, node.objectCollider.transform.localPosition.y, node.objectCollider.transform.localPosition.z);
            }

            node.rightFence.transform.localPosition = new Vector3(baseRight, 0, 0);
            node.leftFence.transform.localPosition = new Vector3(baseLeft, 0, 0);
            // The collider spans space plus 3, for example 7 for space 4.
            node.objectCollider.transform.localScale =
                new Vector3(entity.space + 3, node.objectCollider.transform.localScale.y, node.objectCollider.transform.localScale.z);
            Vector3 laserPos = node.leftFence.transform.localPosition;
            laserPos.x = laserPos.x + 1f;
            node.containerLaser.transform.localPosition = laserPos;

            foreach (LineRenderer line in node.containerLaser.GetComponentsInChildren<LineRenderer>(true))
            {
                Vector3[] positions = new Vector3[line.positionCount];
                line.GetPositions(positions);
                // The first point sits at the container origin and the rest sit at the inner fence
                // gap, which equals space in both branches (3 for space 3, 4 for space 4).
                for (var index = 0; index < line.positionCount; index++)
                    if (index == 0)
                        line.SetPosition(index, new Vector3(0, positions[index].y, positions[index].z));
                    else
                        line.SetPosition(index, new Vector3((baseRight - 1) - (baseLeft + 1), positions[index].y, positions[index].z));
            }
        }

        protected override void OnInspectorGUI()
        {
            base.OnInspectorGUI();
            OnSpaceChange();
        }
    }
}
