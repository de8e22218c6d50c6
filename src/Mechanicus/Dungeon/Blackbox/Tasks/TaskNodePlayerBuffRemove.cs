/*
 * Removes a buff from a player and then from each of its active buffable nodes.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodePlayerBuffRemove : TaskItem<NodePlayer>, ITaskInstant, ITask
	{
		private INodeBuffable playerBuffable;

		private readonly Buff buff;

		public TaskNodePlayerBuffRemove(NodePlayer nodePlayer, Buff buff) : base(nodePlayer)
		{
			playerBuffable = nodePlayer;
			this.buff = buff;
		}

		public override IEnumerator Execute()
		{
			// Only the player is checked: if the player no longer holds the buff, nodes that still
			// carry it are left alone.
			if (!playerBuffable.GetBuffs().Has(buff))
			{
				yield break;
			}
			yield return Execute(new TaskINodeBuffableRemove(playerBuffable, buff));
			foreach (INodeBuffable allActive in SearchINodeBuffableFactory.GetAllActive(item))
			{
				yield return Execute(new TaskINodeBuffableRemove(allActive, buff));
			}
		}
	}
}
