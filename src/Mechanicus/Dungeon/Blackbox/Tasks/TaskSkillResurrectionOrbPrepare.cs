/*
 * Declares the prepare task for the resurrection orb skill; its only members are constructors, so
 * preparation is inherited unchanged from TaskINodeSkillableSkillPrepare.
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
	public class TaskSkillResurrectionOrbPrepare : TaskINodeSkillableSkillPrepare
	{
		#region INITIALISE

		public TaskSkillResurrectionOrbPrepare() {}

		public TaskSkillResurrectionOrbPrepare( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
