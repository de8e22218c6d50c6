/*
 * Orders the chain-search results for a circle-area skill so that the selected target comes first,
 * followed by the other chained targets. Everything else comes from the chain cone prepare task,
 * except that AddTaskInfo is emptied.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskSkillAttackSingleTargetCircleAreaPrepare :
		TaskSkillAttackSingleTargetChainConeAreaPrepare
	{
		protected TaskSkillAttackSingleTargetCircleAreaPrepare()
		{
		}


		protected TaskSkillAttackSingleTargetCircleAreaPrepare(INodeSkillable nodeSkillable, Data.Skills.ISkill skill) :
			base(nodeSkillable, skill)
		{
		}


		/// <summary>
		/// Goes over the search results twice. The first pass yields only the selected target, if
		/// it was found, and the second pass skips it, so it appears at most once. A null search
		/// yields nothing.
		/// </summary>
		protected override IEnumerable<TargetDestroyableInfo> GetAttackableTargets()
		{
			TargetDestroyableSearch chainSearch = GetTargetSearchChain(targetDestroyableInfo);
			if (chainSearch == null)
				yield break;

			// return target first
			foreach (TargetDestroyableInfo targetChained in chainSearch.GetTargets())
				if (ReferenceEquals(targetChained.GetTarget(), targetDestroyableInfo.GetTarget()))
				{
					yield return targetChained;
					break;
				}

			// return the others
			foreach (TargetDestroyableInfo targetChained in chainSearch.GetTargets())
			{
				if (ReferenceEquals(targetChained.GetTarget(), targetDestroyableInfo.GetTarget()))
					continue;

				yield return targetChained;
			}
		}


		/// <summary>
		/// Empty on purpose, so this task records no task info.
		/// </summary>
		protected override void AddTaskInfo(ITaskNodeSkillableSkillAttack task)
		{
		}
	}
}
