/*
 * Base for tasks that act on one skill of a node that can use skills. The node is held in the
 * inherited item field and the skill in a field of its own. Both are set either by the
 * two-argument constructor or, after the parameterless one, by the explicit Setup call. Subclasses
 * call ApplyBuffs or RemoveBuffs to add or strip, on the node itself, the buffs that the skill's
 * SkillBehaviourOwnerBuffable lists. Each buff goes through its own buff task passed to Execute.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public abstract class TaskINodeSkillableSkill : TaskItem<INodeSkillable>, ITaskNodeSkillableSkill {
		protected ISkill		skill;

		protected TaskINodeSkillableSkill ()
		{
		}

		protected TaskINodeSkillableSkill (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable)
		{
			this.skill = skill;
		}

		/// <summary>
		/// Because it is an explicit interface member, this is reachable only through an interface
		/// reference. It fills the same fields the two-argument constructor sets.
		/// </summary>
		void ITaskNodeSkillable.Setup (INodeSkillable nodeSkillable, ISkill skill)
		{
			item = nodeSkillable;
			this.skill = skill;
		}

		ISkill ITaskNodeSkillable.GetSkill ()
		{
			return skill;
		}

		protected virtual IEnumerator ApplyBuffs ()
		{
			INodeBuffable nodeBuffable = item as INodeBuffable;
			// A node that cannot hold buffs ends the coroutine at once, so nothing is added.
			if (nodeBuffable == null) {
				yield break;
			}

			SkillBehaviourOwnerBuffable skillOwnerBuffable = skill.Get<SkillBehaviourOwnerBuffable> ();
			if (skillOwnerBuffable != null) {
				foreach (Mechanicus.Dungeon.Data.Buffs.Buff buff in skillOwnerBuffable.buffs) {
					yield return Execute (new TaskINodeBuffableAdd (nodeBuffable, buff));
				}
			}
		}

		protected virtual IEnumerator RemoveBuffs ()
		{
			INodeBuffable nodeBuffable = item as INodeBuffable;
			if (nodeBuffable == null) {
				yield break;
			}

			SkillBehaviourOwnerBuffable skillOwnerBuffable = skill.Get<SkillBehaviourOwnerBuffable> ();
			if (skillOwnerBuffable != null) {
				foreach (var buff in skillOwnerBuffable.buffs) {
					// Every buff that Gets returns for a listed buff gets its own remove task. Two
					// matching instances, for example, produce two removals.
					foreach (var buffToRemove in nodeBuffable.GetBuffs().Gets(buff)) {
						yield return Execute (new TaskINodeBuffableRemove (nodeBuffable, buffToRemove));
					}
				}
			}
		}

		public override string ToString () {
			// The node must be set, since its game object name is read through item.Get().
			return base.ToString () + " node: " + item.Get().gameObject.name + " skill: " + skill;
		}
	}
}
