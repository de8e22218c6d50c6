/*
 * Mechadendrite combat prepare phase: reuses the single-target prepare logic as is, with both
 * constructors just forwarding to the base class.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillMechadendriteCombatPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillMechadendriteCombatPrepare()
		{
		}

		public TaskSkillMechadendriteCombatPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}
