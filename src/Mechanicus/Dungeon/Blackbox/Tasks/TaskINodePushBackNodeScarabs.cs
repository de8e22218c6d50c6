/*
 * Push-back for a scarab swarm node. It replaces the single hurt action with one animation step
 * per scarab model, appended from the last scarab to the first.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodePushBackNodeScarabs : TaskINodePushBack
	{
		private NodeScarabs scarabs;
		
		public TaskINodePushBackNodeScarabs(NodeScarabs scarabs, INode nodePusher, IHitInfo hitInfo, float pushBackValue, NodeConfig.EVENT eventNameHitStart, System.Func<INodeDestroyable, TimelineConfig.LAYER, System.Collections.IEnumerator> hitCallback, ISkill skill) : base(scarabs, nodePusher, hitInfo, pushBackValue, eventNameHitStart, hitCallback, skill)
		{
			this.scarabs = scarabs;
		}
		
		protected override System.Collections.IEnumerator Hurt()
		{
			for (int i = scarabs.GetScarabsCount() - 1; i >= 0; i--)
			{
				NodeConfig.TRIGGER trigger = NodeConfig.TRIGGER.Pushback;
				// Scarab i plays the death trigger when i scarabs' worth of health meets or
				// exceeds the remaining health. Example: scarabHealth 10 and health 25 give i=3:
				// 30 ≥ 25, death; i=2: 20 < 25, push only.
				if (i * scarabs.data.scarabHealth >= scarabs.data.life.Get(EntityLife.TYPE.HEALTH))
				{
					trigger = NodeConfig.TRIGGER.Pushback_Death;
				}
				
				AppendStep(new StepNodeScarabsAnimateState(scarabs, trigger, true, scarabs.GetScarabModel(i)));
			}
			
			yield break;
		}
	}
}
