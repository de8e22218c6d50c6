/*
 * Moves the turn's focus to one controllable node. Unless moveCamera is false, it appends a
 * camera-center step on the node's center with camera control disabled. It then runs
 * TaskINodeControllableControl for that node, without waiting for the camera step.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeControllableFocus : TaskItem<INodeControllable>
	{
		private readonly bool moveCamera;

		public TaskINodeControllableFocus(INodeControllable nodeControllable, bool moveCamera = true) : base(nodeControllable)
		{
			this.moveCamera = moveCamera;
		}

		public override IEnumerator Execute()
		{
			if (this.moveCamera)
				AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2f).DisableControlCamera());
			yield return Execute(new TaskINodeControllableControl(item));
		}
	}
}
