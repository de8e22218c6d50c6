/*
 * Finishes an attack for a node that uses skills. If the node is buffable and the skill carries
 * the base-attack tag, it first runs the base-attack buff-end task. It then adds the attack-ended
 * action and runs a global battle refresh in the after-action state. Sub-tasks are yielded through
 * Execute, so each one finishes before the next step starts.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeSkillableAttackEnded : TaskItem<INodeSkillable>
	{
		/// <summary>
		/// Skill that just ended; a null skill skips the base-attack branch.
		/// </summary>
		private ISkill skill;

		public TaskINodeSkillableAttackEnded (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable)
		{
			this.skill = skill;
		}

		override public IEnumerator Execute ()
		{
			if (item is INodeBuffable && skill != null && skill.GetBehaviourTag ()
			    .Has (SkillBehaviourTag.TAG.BASE_ATTACK)) {
				// base attack, needs recalculation of special buff to trigger properly
				yield return Execute (new TaskINodeBuffableEndBaseAttack (item as INodeBuffable, skill));
			}

			AddAction (new ActionINodeAttackEnded (item));

			// The refresh is the last step, queued after the attack-ended action is added.
			yield return Execute (new TaskBattleGlobalRefresh (TaskBattleGlobalRefresh.STATE.AFTER_ACTION));
		}
	}
}
