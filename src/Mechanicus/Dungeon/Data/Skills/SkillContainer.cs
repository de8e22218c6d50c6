/*
 * Tracks skills in three collections: a set of every known skill, which Add fills, and two lists
 * of enabled and disabled skills, which Enable and Disable move skills between. Tag and behaviour
 * lookups read the enabled list. The exceptions are GetInAllSkill and GetAllSkills, which read the
 * full set, and GetSkillsBehaviour, which reads both lists.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
	public class SkillContainer
	{
		/// <summary>
		/// Add only fills this set, and a skill reaches the enabled or disabled list only through
		/// Enable or Disable, which do not consult the set.
		/// </summary>
		[SerializeField, HideInInspector] private HashSet<ISkill>
			skills = new HashSet<ISkill>();
		[SerializeField] private List<ISkill>
			enabledSkills = new List<ISkill>(),
			disabledSkills = new List<ISkill>();

		public void Add(ISkill skill)
		{
			if(skill == null)
				return;
			if(skills.Contains(skill))
				return;
			skills.Add(skill);
		}
		public void Add(IEnumerable<ISkill> skills)
		{
			foreach(ISkill skill in skills)
				Add(skill);
		}
		public void Enable(ISkill skill)
		{
			if(skill == null)
				return;
			enabledSkills.Add(skill);
			disabledSkills.Remove(skill);
		}
		public void Disable(ISkill skill)
		{
			if(skill == null)
				return;
			disabledSkills.Add(skill);
			enabledSkills.Remove(skill);
		}
		public void Remove(ISkill skill)
		{
			skills.Remove(skill);
			enabledSkills.Remove(skill);
			disabledSkills.Remove(skill);
		}
		/// <summary>
		/// HashSet enumeration order is unspecified, so when several skills carry the tag, which
		/// one is returned is not fixed.
		/// </summary>
		public ISkill GetInAllSkill(SkillBehaviourTag.TAG tag)
		{
			foreach(ISkill skill in skills)
				if(skill.GetBehaviourTag().Has(tag))
					return skill;
			return null;
		}
		/// <summary>
		/// Scans enabled skills from the earliest enabled one and returns the first that has the
		/// tag; GetSkillMove is the same search fixed to MOVE.
		/// </summary>
		public ISkill Get(SkillBehaviourTag.TAG tag)
		{
			foreach(ISkill skill in enabledSkills)
				if(skill.GetBehaviourTag().Has(tag))
					return skill;
			return null;
		}
		public ISkill GetSkillMove()
		{
			foreach(ISkill skill in enabledSkills)
				if(skill.GetBehaviourTag().Has(SkillBehaviourTag.TAG.MOVE))
					return skill;
			return null;
		}
		#region Enumerator
		/// <summary>
		/// Walking backwards by index puts the most recently enabled skill first. It also lets a
		/// caller Disable or Remove the skill just yielded without disturbing the indexes still to
		/// come.
		/// </summary>
		public IEnumerable<ISkill> GetEnabledSkills()
		{
			for(int i = enabledSkills.Count - 1; i >=0; i--)
				yield return enabledSkills[i];
		}
		/// <summary>
		/// Yields the skills themselves, not their behaviours, for every enabled skill whose
		/// Get&lt;T&gt; finds a T, newest first.
		/// </summary>
		public IEnumerable<ISkill> GetEnabledSkillsBehaviours<T>() where T : class, ISkillBehaviour
		{
			for(int i = enabledSkills.Count - 1; i >=0; i--)
			{
				T behaviour = enabledSkills[i].Get<T>();
				if(behaviour != null)
					yield return enabledSkills[i];
			}
		}
		public IEnumerable<ISkill> GetAllSkills()
		{
			foreach(ISkill skill in skills)
				yield return skill;
		}
		/// <summary>
		/// Yields the behaviours themselves: first from enabled skills, newest first, then from
		/// disabled skills, newest first. A skill that was added but never enabled or disabled is
		/// not seen.
		/// </summary>
		public IEnumerable<T> GetSkillsBehaviour<T>() where T : class, ISkillBehaviour
		{
			for(int i = enabledSkills.Count - 1; i >=0; i--)
			{
				T behaviour = enabledSkills[i].Get<T>();
				if(behaviour != null)
					yield return behaviour;
			}
			for(int i = disabledSkills.Count - 1; i >=0; i--)
			{
				T behaviour = disabledSkills[i].Get<T>();
				if(behaviour != null)
					yield return behaviour;
			}
		}
		#endregion
	}
}
