/*
 * Declares the prepare task for the living metal wall skill; its only members are constructors, so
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
	public class TaskSkillLivingMetalWallPrepare : TaskINodeSkillableSkillPrepare
	{
		#region INITIALISE

		public TaskSkillLivingMetalWallPrepare() {}

		public TaskSkillLivingMetalWallPrepare( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
