/*
 * Delays the current turn entity. It clears input and shows the end-turn-delay tutorial popup,
 * passing that popup's save-data flag. After the timeline drains, it records a delay action for
 * the current entity if there is one. It then starts TaskBattleTurnEntityNext to move on.
 */
using System.Collections;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityExecuteDelay : Task
    {
        public override IEnumerator Execute()
        {
            InputEvents.Clean();
            yield return Execute( new TaskTutorialPopup( UITutoStoryManager.POSITION.MIDDLE,
                                                         ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().tutoBattleEndTurnDelay
                                                                     .messages,
                                                         SaveManager.Get().dataArk.story.tutoBattleEndTurnDelay ) );

            yield return WaitUntilTimelineEmpty.Default;
            // The entity is read only after the timeline drains, so it is the one still current
            // once every queued step has played.
            ITurnEntity current = BattleManager.TurnManager.GetCurrentTurnEntity();
            if ( current != null )
            {
                this.AddAction( new ActionTurnEntityDelay( BattleManager.TurnManager, current ) );
            }

            // The next turn is launched through BlackboxManager.StartCleanTask instead of being
            // yielded like the nested Execute calls above.
            BlackboxManager.StartCleanTask( new TaskBattleTurnEntityNext() );
        }
    }
}
