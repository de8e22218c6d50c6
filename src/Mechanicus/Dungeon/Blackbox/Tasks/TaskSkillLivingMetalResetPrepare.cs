/*
 * Declares the prepare task for the living metal reset skill; its only members are constructors,
 * so it prepares exactly as TaskINodeSkillableSkillPrepare does.
 */
using UnityEngine;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillLivingMetalResetPrepare : TaskINodeSkillableSkillPrepare
	{
		#region INITIALISE

		public TaskSkillLivingMetalResetPrepare() {}

		public TaskSkillLivingMetalResetPrepare( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
