/*
 * Declares the prepare task for the bayonet push-back skill; its only members are constructors, so
 * preparation behaves exactly as TaskSkillAttackSingleTargetPrepare does.
 */
using UnityEngine;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillGaussBlasterBayonetPushBackPrepare : TaskSkillAttackSingleTargetPrepare
	{
		#region INITIALISE

		public TaskSkillGaussBlasterBayonetPushBackPrepare() {}

		public TaskSkillGaussBlasterBayonetPushBackPrepare( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
