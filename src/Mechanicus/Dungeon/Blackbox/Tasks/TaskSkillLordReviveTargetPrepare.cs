using UnityEngine;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Managers;
using Mechanicus.Dungeon.Data.Status;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Script;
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
