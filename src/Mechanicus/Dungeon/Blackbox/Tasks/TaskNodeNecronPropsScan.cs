/*
 * Plays a Techpriest scanning a Necron prop: the Techpriest turns toward the prop, plays its
 * interact animation and waits 1.4 s before the scan is recorded. The SCANNED reward then follows,
 * with the Techpriest as the node that displays the gain, and any linked interactive nodes run
 * last.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeNecronPropsScan : TaskItem<NodeNecronProps>
	{
		private NodeTechpriest techpriest;

		public TaskNodeNecronPropsScan(NodeNecronProps node, NodeTechpriest techpriest) : base(node)
		{
			this.techpriest = techpriest;
		}

		public override IEnumerator Execute()
		{
			base.AppendStep(new StepINodeLookAt(this.techpriest, item.transform.position, 180f, Ease.InSine), null, null);
			base.AppendStep(new StepINodeAnimateStateFactory(this.techpriest, NodeConfig.TRIGGER.Interract, true), null, null);
			base.AppendStep(new StepWait(1.4f), null, null);
			// Added after the animation and wait steps are queued.
			base.AddAction(new ActionNodeNecronPropsScan(item));
			yield return base.Execute(new TaskNodeNecronPropsGetRewards(item, this.techpriest, TaskNodeNecronPropsGetRewards.STATE.SCANNED));
			if (item.data.nodeInteractivesToTrigger != null)
			{
				yield return base.Execute(new TaskINodeInteractiveExecuteCustoms(item.data.nodeInteractivesToTrigger));
			}
		}
	}
}
