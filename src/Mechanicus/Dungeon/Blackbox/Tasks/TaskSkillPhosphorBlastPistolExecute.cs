/*
 * Runs the phosphor blast pistol attack with the single-target execute logic exactly as inherited;
 * nothing is overridden, and both constructors just delegate to the base.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillPhosphorBlastPistolExecute : TaskSkillAttackSingleTargetExecute
	{
		public TaskSkillPhosphorBlastPistolExecute()
		{
		}

		public TaskSkillPhosphorBlastPistolExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}
}
