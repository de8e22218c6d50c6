/*
 * Declares the prepare task for the lord heal-all skill; its only members are constructors, so
 * preparation is exactly that of TaskINodeSkillableSkillPrepare.
 */
using UnityEngine;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillLordHealAllPrepare : TaskINodeSkillableSkillPrepare
	{
		#region INITIALISE

		public TaskSkillLordHealAllPrepare() {}

		public TaskSkillLordHealAllPrepare( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
