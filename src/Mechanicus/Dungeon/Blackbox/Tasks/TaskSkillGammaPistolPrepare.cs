/*
 * Gamma pistol prepare step with nothing of its own: targeting and preview come entirely from the
 * single-target prepare base, which both constructors forward to.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillGammaPistolPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillGammaPistolPrepare()
		{
		}

		public TaskSkillGammaPistolPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}
