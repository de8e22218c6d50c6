/*
 * Push-back that passes every argument to the base task unchanged, so the target plays the generic
 * Hurt step: one hurt action with Pushback, or Pushback_Death when the target counts as dead.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodePushBackDefault : TaskINodePushBack
	{
		public TaskINodePushBackDefault(INodeDestroyable node, INode nodePusher, IHitInfo hitInfo, float pushBackValue, NodeConfig.EVENT eventNameHitStart, System.Func<INodeDestroyable, TimelineConfig.LAYER, System.Collections.IEnumerator> hitCallback, ISkill skill) : base(node, nodePusher, hitInfo, pushBackValue, eventNameHitStart, hitCallback, skill)
		{
		}
	}
}
