/*
 * Lays out a barrier wall from its data.space width, then applies its starting state. It places
 * the two fences, centres or offsets the wall and its collider, scales both to the width, and
 * stretches each laser line across the gap between the fences. Last, it runs the enable or disable
 * task chosen by activatedAtFirst.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data;
using ZenveVik.AssetLibrary;
using Sirenix.Utilities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeInteractiveBarrierWallInitialize : TaskINodeInteractive<NodeBarrierWall>
	{
		public TaskINodeInteractiveBarrierWallInitialize()
		{
		}

		public override IEnumerator Execute()
		{
            // Odd widths are centred on x = 0; with space 3 the fences sit at -2 and 2.
            float leftPosition = -nodeInteractive.data.space / 2f - 0.5f;
            float rightPosition = nodeInteractive.data.space / 2f + 0.5f;
            // The wall and collider are reset to x = 0 first, so an odd width never keeps a 0.5
            // offset left over from an earlier layout.
            nodeInteractive.wallObstacle.transform.localPosition = new Vector3(0f,
                nodeInteractive.wallObstacle.transform.localPosition.y, nodeInteractive.wallObstacle.transform.localPosition.z);
            nodeInteractive.objectCollider.transform.localPosition = new Vector3(0f,
                nodeInteractive.objectCollider.transform.localPosition.y, nodeInteractive.objectCollider.transform.localPosition.z);
            // Even widths have no centre cell, so the layout shifts half a unit right; with space
            // 4 the fences sit at -2 and 3 and the wall at 0.5.
            if (nodeInteractive.data.space % 2 == 0)
            {
                leftPosition = -(nodeInteractive.data.space - 1) / 2f - 0.5f;
                rightPosition = nodeInteractive.data.space / 2f + 1f;
                nodeInteractive.wallObstacle.transform.localPosition = new Vector3(0.5f,
                    nodeInteractive.wallObstacle.transform.localPosition.y, nodeInteractive.wallObstacle.transform.localPosition.z);
                nodeInteractive.objectCollider.transform.localPosition = new Vector3(0.5f,
                    nodeInteractive.objectCollider.transform.localPosition.y, nodeInteractive.objectCollider.transform.localPosition.z);
            }
            nodeInteractive.rightFence.transform.localPosition = new Vector3(rightPosition, 0f, 0f);
            nodeInteractive.leftFence.transform.localPosition = new Vector3(leftPosition, 0f, 0f);
            nodeInteractive.wallObstacle.transform.localScale = new Vector3(nodeInteractive.data.space,
                nodeInteractive.wallObstacle.transform.localScale.y, nodeInteractive.wallObstacle.transform.localScale.z);
            // The collider is scaled two units wider than the wall.
            nodeInteractive.objectCollider.transform.localScale = new Vector3(nodeInteractive.data.space + 2f,
                nodeInteractive.objectCollider.transform.localScale.y, nodeInteractive.objectCollider.transform.localScale.z);

            // The laser container starts half a unit inside the left fence, at the wall's left
            // edge: -1.5 for both space 3 and space 4.
            Vector3 containerLaserPosition = nodeInteractive.leftFence.transform.localPosition;
            containerLaserPosition.x += 0.5f;
            nodeInteractive.containerLaser.transform.localPosition = containerLaserPosition;
            // Inactive line renderers are included, so hidden lasers are laid out too.
            LineRenderer[] lineRenderers = nodeInteractive.containerLaser.GetComponentsInChildren<LineRenderer>(true);
            foreach (var vLineRenderer in lineRenderers)
            {
                // Points are copied out first so that each point keeps its y and z while only x is
                // rewritten.
                Vector3[] positions = new Vector3[vLineRenderer.positionCount];
                vLineRenderer.GetPositions(positions);
                for (int i = 0; i < vLineRenderer.positionCount; i++)
                {
                    if (i == 0)
                    {
                        vLineRenderer.SetPosition(i, new Vector3(0f, positions[i].y, positions[i].z));
                    }
                    else
                    {
                        // Every point after the first sits at the inner gap length, which equals
                        // space: 1.5 - (-1.5) = 3 for space 3, and 2.5 - (-1.5) = 4 for space 4.
                        vLineRenderer.SetPosition(i, new Vector3(((rightPosition - 0.5f) - (leftPosition + 0.5f)), positions[i].y, positions[i].z));
                    }
                }
            }

            // The starting state is applied after layout, through the same enable and disable
            // tasks used when the wall toggles later.
            if (nodeInteractive.data.activatedAtFirst)
            {
                TaskINodeInteractiveBarrierWallEnable task = new TaskINodeInteractiveBarrierWallEnable();
                task.SetINodeInteractive(nodeInteractive);
                yield return Execute(task);
            }
            else
            {
                TaskINodeInteractiveBarrierWallDisable task = new TaskINodeInteractiveBarrierWallDisable();
                task.SetINodeInteractive(nodeInteractive);
                yield return Execute(task);
            }
        }
	}
}
