/*
 * Declares the prepare task for the lord revive skill; its only members are constructors, so
 * preparation follows TaskINodeSkillableSkillPrepare with no changes.
 */
using UnityEngine;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillLordReviveTargetPrepare : TaskINodeSkillableSkillPrepare
	{
		#region INITIALISE

		public TaskSkillLordReviveTargetPrepare() {}

		public TaskSkillLordReviveTargetPrepare( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
