/*
 * Plays the Necron activity turn. It runs a full-turn-begin task, then queues steps that refresh
 * the turn entity UI, show the Necron turn element and wait. After that timeline drains, it queues
 * another wait and the hide step. Collect then handles tactical points. Once every queued step has
 * played, the turn closes through TaskBattleTurnEntityExecuteEnd.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityNecronActivity : Task
    {
        /// <summary>
        /// This field is kept only so that Collect can read nbExecuted.
        /// </summary>
        private readonly TurnEntityNecronActivity turnEntity;

        public TaskBattleTurnEntityNecronActivity( TurnEntityNecronActivity turnEntity )
        {
            this.turnEntity = turnEntity;
        }

        public override IEnumerator Execute()
        {
            yield return Execute( new TaskBattleFullTurnBegin() );

            // Show turnEntity
            AppendStep( new StepUITurnEntitiesRefresh() );
            AppendStep( new StepUITurnNecronShow() );
            AppendStep( new StepWait( 0.5f ) );
            yield return WaitUntilTimelineEmpty.Default;

            // Wait
            AppendStep( new StepWait( 0.5f ) );

            // Hide turnEntity
            AppendStep( new StepUITurnNecronHide() );

            // Finish timeline and launch next turnEntity
            yield return Collect();
            yield return WaitUntilTimelineEmpty.Default;
            yield return Execute( new TaskBattleTurnEntityExecuteEnd() );
        }

        /// <summary>
        /// Collect runs while the hide step is still queued, so its tasks are ordered after the
        /// hide but before the final timeline wait.
        /// </summary>
        private IEnumerator Collect()
        {
            // An nbExecuted of 0 skips both the tutorial popup and the refill, so only the
            // collection task runs. Any other value, for example 1, runs all three in order:
            // popup, refill without its flag, then collection.
            if ( this.turnEntity.nbExecuted != 0 )
            {
                yield return Execute( new TaskTutorialPopup( UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleDataAcquisition.messages, SaveManager.Get().dataArk.story.tutoBattleDataAcquisition ) );
                yield return Execute( new TaskBattleRefillTacticalPoint( false ) );
            }

            yield return Execute( new TaskBattleCollectTacticalPoint() );
        }
    }
}
