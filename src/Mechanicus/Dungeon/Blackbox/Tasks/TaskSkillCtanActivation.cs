/*
 * Finds the node from GetNodeCtan and applies its activation game effect only when one exists. It
 * appends no steps and finishes at once.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.GameEffects;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillCtanActivation : Task, ITaskTriggerable
	{
		private NodeNecronCtan ctan;

		public TaskSkillCtanActivation() : base() { }

		public override IEnumerator Execute()
		{
			ctan = SearchINodeDestroyableFactory.GetNodeCtan();

			if (ctan != null)
			{
				Apply(new GameEffectNodeNecronCtanActivation(ctan));
			}

			yield break;
		}
	}
}
