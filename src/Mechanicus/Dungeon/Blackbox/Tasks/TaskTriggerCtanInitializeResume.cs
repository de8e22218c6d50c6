/*
 * Groups three trigger-driven Ctan tasks. TaskCtanInitialize removes motion blur from the camera's
 * global post-process profile when that profile has it. TaskCtanInitializeBattle updates the
 * battlefield, reactivates every inactive tactical point prop and refills tactical points. It then
 * closes the turn of each listed entity except TurnEntityEndTurn entries and starts the next turn.
 * TaskCtanInitializeOnlyOnStart collects each tactical point prop's maximum, disables and
 * deactivates the prop, and shows then hides its HUD bar.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskCtanInitialize : Task, ITaskTriggerable
    {
        public override IEnumerator Execute()
        {
            PostProcessVolume pppr = BattleManager.engine3D.containerCamera.GetGlobalPostProcessVolume();
            if ( pppr != null )
            {
                // TryGetSettings leaves the out value null when the profile has no MotionBlur
                // entry, and the check below relies on that.
                pppr.profile.TryGetSettings( out MotionBlur motionBlurNew );
                if ( motionBlurNew != null )
                {
                    pppr.profile.RemoveSettings<MotionBlur>();
                }
            }

            yield break;
        }
    }
    
    public class TaskCtanInitializeBattle : Task, ITaskTriggerable
    {
        public override IEnumerator Execute()
        {
            yield return Execute( new TaskCtanUpdateBattlefield( false ) );
            // Only props reported as deactivated are switched back on here, and the refill follows
            // after all of them are active.
            foreach ( INodeTacticalPointCollectable nodeTacticalPointCollectable in SearchINodeTacticalPointCollectableFactory
               .GetAllDeactiveProps() )
            {
                Apply( new GameEffectINodeTacticalPointCollectableActive( nodeTacticalPointCollectable, true ) );
            }
            
            yield return Execute( new TaskBattleRefillTacticalPoint( false ) );


            foreach ( ITurnEntity turnEntity in BattleManager.TurnManager.GetTurnEntities() )
            {
                // TurnEntityEndTurn entries are skipped, so they get neither an end task nor an
                // execute action.
                if ( turnEntity is TurnEntityEndTurn )
                {
                    continue;
                }
                
                if ( turnEntity != null )
                {
                    Task taskEnd = turnEntity.GetTaskEnd();
                    if ( taskEnd != null )
                    {
                        yield return Execute( taskEnd );
                    }

                    // Each entity gets the same end task and execute action as in
                    // TaskBattleTurnEntityExecuteEnd, applied to every listed entity in one pass.
                    this.AddAction( new ActionTurnEntityExecute( BattleManager.TurnManager, turnEntity ) );
                }
            }

            BlackboxManager.StartCleanTask( new TaskBattleTurnEntityNext() );
        }
    }
    
    public class TaskCtanInitializeOnlyOnStart : Task, ITaskTriggerable
    {
        public override IEnumerator Execute()
        {
            foreach ( INodeTacticalPointCollectable nodeTacticalPointCollectable in SearchINodeTacticalPointCollectableFactory
               .GetAllProps() )
            {
                // The full GetTacticalPointMax amount is collected before the prop is disabled and
                // set inactive.
                this.AddAction( new ActionINodeTacticalPointCollectableCollect( nodeTacticalPointCollectable
                                                                              , nodeTacticalPointCollectable
                                                                              .GetTacticalPointMax() ) );
                this.AddAction( new ActionINodeTacticalPointCollectableDisable( nodeTacticalPointCollectable ) );
                Apply( new GameEffectINodeTacticalPointCollectableActive( nodeTacticalPointCollectable, false ) );
                // Show and hide are queued back to back for each prop, so the props' bars appear
                // one after another in loop order.
                AppendStep( new StepHUDTacticalPointBarShow( nodeTacticalPointCollectable ) );
                AppendStep( new StepHUDTacticalPointBarHide( nodeTacticalPointCollectable ) );
            }

            yield break;
        }
    }
}
