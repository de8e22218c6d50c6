/*
 * Declares the prepare task for the gauss overload skill; its only members are constructors, so
 * target preparation is inherited unchanged from TaskSkillAttackSingleTargetChainConeAreaPrepare.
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
	public class TaskSkillGaussBlasterOverloadPrepare : TaskSkillAttackSingleTargetChainConeAreaPrepare
	{
		#region INITIALISE

		public TaskSkillGaussBlasterOverloadPrepare() {}

		public TaskSkillGaussBlasterOverloadPrepare( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	}
}
