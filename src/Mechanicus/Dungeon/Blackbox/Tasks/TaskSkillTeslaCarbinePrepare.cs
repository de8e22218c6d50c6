/*
 * Declares the prepare task for the tesla carbine skill; its only members are constructors, so
 * preparation comes entirely from TaskSkillAttackSingleTargetChainConeAreaPrepare.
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
	public class TaskSkillTeslaCarbinePrepare : TaskSkillAttackSingleTargetChainConeAreaPrepare
	{
		#region INITIALISE

		public TaskSkillTeslaCarbinePrepare() {}

		public TaskSkillTeslaCarbinePrepare( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
