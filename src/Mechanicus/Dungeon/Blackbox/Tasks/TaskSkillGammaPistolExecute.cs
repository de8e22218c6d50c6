/*
 * Gives the gamma pistol its execute task by reusing the single-target attack execute behaviour
 * unchanged; the constructors only hand the caster and skill on.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillGammaPistolExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillGammaPistolExecute()
		{
		}

		public TaskSkillGammaPistolExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}
