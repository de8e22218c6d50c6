/*
 * Heals every target that the skill's default targeting finds around the caster, while the camera
 * frames them all. Targets are searched once. Their centres plus the caster's feed the camera.
 * After the ability animation reaches VFX_Orb, each target gets a HitInfoHeal run through
 * TaskINodeDestroyableRepair. Camera framing starts before the heals and ends after them, followed
 * by a 3-second wait.
 */
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks 
{
	public class TaskSkillLordHealAllExecute : TaskINodeSkillableSkillExecute
	{
		#region INITIALISE

		public TaskSkillLordHealAllExecute() {}

		public TaskSkillLordHealAllExecute( INodeSkillable nodeSkillable, ISkill skill ) : base( nodeSkillable, skill ){}

		#endregion
	
		#region EXECUTE
	
		public override IEnumerator Execute()
		{		
			yield return base.Execute();
			
			ITargetResearcher targetResearcher = skill.Get<SkillBehaviourTarget>().GetDefaultInfo();
			TargetDestroyableSearch search = new TargetDestroyableSearch( item, targetResearcher );
			// The same search object supplies both the camera points and the healed targets below.
			search.SearchTarget( false );
			
			List<Vector3> positions = new List<Vector3>();			
			// The caster is listed first so the view includes it even when the search finds no
			// targets; with two targets the camera receives three points.
			positions.Add( item.GetCenterPosition() );
			
			foreach( TargetDestroyableInfo info in search.GetTargets() )
			{
				positions.Add( info.GetTarget().GetCenterPosition() );
			}
			
			AppendStep( new StepCameraCenterViewPointsStart( BattleManager.engine3D.containerCamera, positions, 10f ) );
			
			// Shows the localized ReanimationProtocol line in white above the caster, with 3 as
			// the display argument.
			AppendStep( new StepHUDINodeTextInfoShow( item, 3f ).SetLine1( ScriptLocalization.HUD.ReanimationProtocol, Color.white ) );
			AppendStep( new StepINodeAnimateStateFactory( item, NodeConfig.TRIGGER.Special_Ability, true ) );
			AppendStep( new StepWaitForNodeEvent( item.Get(), NodeConfig.EVENT.VFX_Orb ) );
			
			AppendStep( new StepVFXPlay<VFX>( AssetLibrary.Get<VFXLibrary>().lordHealAll, item.GetCenterPosition() ) );
			
			foreach( TargetDestroyableInfo target in search.GetTargets() )
			{
				IHitInfo hitInfo = new HitInfoHeal( target );
				
				// Each heal is yielded in turn, so the repairs run one target after another in the
				// order GetTargets returns them; with no targets this loop does nothing.
				yield return Execute( new TaskINodeDestroyableRepair( target.GetTarget(), hitInfo ) );
			}
			
			AppendStep( new StepNodeCleanTriggerEvents( item.Get() ) );
			AppendStep( new StepCameraCenterViewPointsEnd( BattleManager.engine3D.containerCamera ) );
			
			AppendStep( new StepWait( 3f ) );
		}
	
		#endregion
	}
}
