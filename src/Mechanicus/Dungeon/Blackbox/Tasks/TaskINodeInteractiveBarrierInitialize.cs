/*
 * Lays out a barrier from its space value. It places the two fences, starts the laser container
 * one unit in from the left fence, and stretches every laser line to span the gap. It then enables
 * or disables the barrier according to activatedAtFirst.
 */
using System.Collections;

using Mechanicus.Dungeon.Entities;

using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeInteractiveBarrierInitialize : TaskINodeInteractive<NodeBarrier>
{
	public override IEnumerator Execute()
	{
		float leftPosition = (float)(-nodeInteractive.data.space) / 2f - 1f;
		float rightPosition = (float)nodeInteractive.data.space / 2f + 1f;
		// Even widths are shifted half a unit right; e.g. space 3 gives fences at -2.5 and 2.5,
		// space 4 gives -2.5 and 3.5.
		if (nodeInteractive.data.space % 2 == 0)
		{
			leftPosition = (float)(-(nodeInteractive.data.space - 1)) / 2f - 1f;
			rightPosition = (float)nodeInteractive.data.space / 2f + 1.5f;
		}
		nodeInteractive.rightFence.transform.localPosition = new Vector3(rightPosition, 0f, 0f);
		nodeInteractive.leftFence.transform.localPosition = new Vector3(leftPosition, 0f, 0f);
		Vector3 containerLaserPosition = nodeInteractive.leftFence.transform.localPosition;
		containerLaserPosition.x += 1f;
		nodeInteractive.containerLaser.transform.localPosition = containerLaserPosition;
		// includeInactive makes lines on disabled children get reshaped too.
		LineRenderer[] componentsInChildren = nodeInteractive.containerLaser.GetComponentsInChildren<LineRenderer>(includeInactive: true);
		foreach (LineRenderer lineR in componentsInChildren)
		{
			Vector3[] positions = new Vector3[lineR.positionCount];
			lineR.GetPositions(positions);
			for (int i = 0; i < lineR.positionCount; i++)
			{
				if (i == 0)
				{
					lineR.SetPosition(i, new Vector3(0f, positions[i].y, positions[i].z));
				}
				else
				{
					// Beam length is the inner gap between fences, which works out to space for
					// both odd and even widths; each point's y and z are kept.
					lineR.SetPosition(i, new Vector3(rightPosition - 1f - (leftPosition + 1f), positions[i].y, positions[i].z));
				}
			}
		}
		if (nodeInteractive.data.activatedAtFirst)
		{
			TaskINodeInteractiveBarrierEnable task = new TaskINodeInteractiveBarrierEnable();
			task.SetINodeInteractive(nodeInteractive);
			yield return Execute(task);
		}
		else
		{
			TaskINodeInteractiveBarrierDisable task2 = new TaskINodeInteractiveBarrierDisable();
			task2.SetINodeInteractive(nodeInteractive);
			yield return Execute(task2);
		}
	}
}
