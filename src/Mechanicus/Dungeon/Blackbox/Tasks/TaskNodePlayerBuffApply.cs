/*
 * Copies buffs from a player to one of its nodes: either a single given buff or, when none is
 * given, every buff the player holds. A node without a buffable component, or owned by another
 * player, gets nothing.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodePlayerBuffApply : TaskItem<NodePlayer>, ITaskInstant, ITask
	{
		private INodeBuffable playerBuffable;

		private readonly Buff buff;

		private readonly INodeBuffable nodeBuffable;

		private bool disableTimelineBuff;

		/// <summary>
		/// Leaves buff null, so Execute copies all of the player's current buffs.
		/// </summary>
		public TaskNodePlayerBuffApply(NodePlayer nodePlayer, Node node) : base(nodePlayer)
		{
			playerBuffable = nodePlayer;
			nodeBuffable = node.GetComponent<INodeBuffable>();
		}

		public TaskNodePlayerBuffApply(NodePlayer nodePlayer, Buff buff, Node node) : base(nodePlayer)
		{
			playerBuffable = nodePlayer;
			this.buff = buff;
			nodeBuffable = node.GetComponent<INodeBuffable>();
		}

		/// <summary>
		/// Returns this for chaining; when set, every buff added by this task skips timeline
		/// handling.
		/// </summary>
		public TaskNodePlayerBuffApply DisableTimelineBuff()
		{
			disableTimelineBuff = true;
			return this;
		}

		public override IEnumerator Execute()
		{
			if (nodeBuffable == null || nodeBuffable.GetNodePlayer() != item)
			{
				yield break;
			}
			if (buff != null)
			{
				yield return ApplyBuff(buff);
				yield break;
			}
			foreach (Buff buffToApply in playerBuffable.GetBuffs().Gets())
			{
				yield return ApplyBuff(buffToApply);
			}
		}

		private IEnumerator ApplyBuff(Buff buff)
		{
			TaskINodeBuffableAdd task = new TaskINodeBuffableAdd(nodeBuffable, buff);
			if (disableTimelineBuff)
			{
				task.DisableTimelineBuff();
			}
			yield return Execute(task);
		}
	}
}
