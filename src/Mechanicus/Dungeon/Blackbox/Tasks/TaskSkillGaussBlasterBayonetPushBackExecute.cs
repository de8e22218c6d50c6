/*
 * Declares a skill execute task whose only members are two constructors, so everything it does
 * when run comes from TaskSkillAttackSingleTargetExecute.
 */
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillGaussBlasterBayonetPushBackExecute : TaskSkillAttackSingleTargetExecute
	{
		#region INITIALISE

		public TaskSkillGaussBlasterBayonetPushBackExecute() {}

		/// <summary>
		/// Passes the node and the skill unchanged to the base constructor and adds no state of its
		/// own.
		/// </summary>
		public TaskSkillGaussBlasterBayonetPushBackExecute( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
