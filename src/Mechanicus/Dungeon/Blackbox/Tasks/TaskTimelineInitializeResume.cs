/*
 * Holds two tasks for a battle cinematic that is held as a PlayableDirector.
 * TaskBattleTimelineInitialize calls Initialize on each IInitializable component under the
 * director and does nothing for a null director. TaskBattleTimelineStart queues the whole
 * cinematic. It starts battle music if none is playing, turns on the cinematic shader flag and
 * hides the battle and HUD UI. It swaps the camera container for the timeline object, evaluates
 * and plays the director, then restores everything and waits for the queue to play out.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.Utils.Fmod;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.Playables;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTimelineInitialize : TaskItem<PlayableDirector>
    {
        public TaskBattleTimelineInitialize( PlayableDirector timeline ) : base( timeline )
        {
        }

        public override IEnumerator Execute()
        {
            if ( item != null )
            {
                // Passing true includes inactive children, so components on disabled objects under
                // the timeline are initialized too.
                foreach ( IInitializable initializable in item.GetComponentsInChildren<IInitializable>( true ) )
                {
                    initializable.Initialize();
                }
            }

            yield break;
        }
    }

    public class TaskBattleTimelineStart : TaskItem<PlayableDirector>
    {
        public TaskBattleTimelineStart( PlayableDirector timeline ) : base( timeline )
        {
        }

        public override IEnumerator Execute()
        {
            // A null director skips the music and every UI and camera change.
            if ( this.item == null )
            {
                yield break;
            }

            // Music is queued only when FmodConfig reports no battle music yet, so a track that is
            // already running is not started a second time.
            if ( !FmodConfig.HasBattleMusic() )
            {
                FmodEventInstance eventInstance = AssetLibrary.Get<SoundLibrary>()
                                                              .GetBattleMusic( BattleManager.room.roomData
                                                                             , false, DungeonManager.GetDifficulty() );
                AppendStep( new StepFmodEventInstanceStartBattleMusic( eventInstance, 2f ) );
            }
            
            AppendStep( new StepShaderGlobalFloat( "CinematicMode", 1f ) );
            AppendStep( new StepUIContainerBattleHide() );
            AppendStep( new StepUIContainerCommunHide() );
            AppendStep( new StepUIHUDContainerExploHide() );
            AppendStep( new StepUIHUDContainerBattleHide() );
            AppendStep( new StepGameObjectHide( BattleManager.engine3D.containerCamera.gameObject ) );
            AppendStep( new StepGameObjectShow( this.item.gameObject ) );
            // The director is evaluated before the cinematic UI shows, so its current frame is
            // already applied when it becomes visible.
            AppendStep( new StepPlayableDirectorEvaluate( this.item ) );
            AppendStep( new StepUICinematicShow() );
            AppendStep( new StepPlayableDirectorPlay( this.item ) );
            // Each hide above has a matching show from here on, so after playback the camera,
            // shader flag and UI containers return to their pre-cinematic state.
            AppendStep( new StepGameObjectShow( BattleManager.engine3D.containerCamera.gameObject ) );
            AppendStep( new StepGameObjectHide( this.item.gameObject ) );
            AppendStep( new StepUICinematicHide() );
            AppendStep( new StepShaderGlobalFloat( "CinematicMode", 0f ) );
            AppendStep( new StepUIContainerBattleShow() );
            AppendStep( new StepUIContainerCommunShow() );
            AppendStep( new StepUIHUDContainerExploShow() );
            AppendStep( new StepUIHUDContainerBattleShow() );
            // Waits for every appended step, so the task finishes only after the restore steps
            // have played.
            yield return WaitUntilTimelineEmpty.Default;
        }
    }
}
