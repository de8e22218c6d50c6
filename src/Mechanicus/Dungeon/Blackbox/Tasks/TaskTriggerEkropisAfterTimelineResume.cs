/*
 * Holds two trigger tasks run after a timeline. TaskEkropisAfterTimeline looks up the Ekropis lord
 * node, if it exists, teleports it to its own transform position and refreshes its state.
 * TaskSzeragonAfterTimeline goes on only when none of five lord nodes is found. It then runs, in
 * order, the triggerable tasks of the room's first battle objective.
 */
using System.Collections;
using System.Linq;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEkropisAfterTimeline : Task, ITaskTriggerable
    {
        public override IEnumerator Execute()
        {
            INode ekropis = SearchINodeDestroyableFactory.GetNodeLordEkropis();
            if ( ekropis == null )
            {
                yield break;
            }

            // The target is the node's current transform position, so the node is placed where its
            // game object now stands.
            this.AddAction( new ActionINodeTeleport( ekropis, ekropis.Get().transform.position, true ) );
            yield return Execute( new TaskNodeRefreshState( ekropis.Get(), true, true ) );
        }
    }

    public class TaskSzeragonAfterTimeline : Task, ITaskTriggerable
    {
        public override IEnumerator Execute()
        {
            INode ekropis = SearchINodeDestroyableFactory.GetNodeLordEkropis();
            INode agrolekh = SearchINodeDestroyableFactory.GetNodeLordAgrolekh();
            INode ubjao = SearchINodeDestroyableFactory.GetNodeLordUbjao();
            INode neftusk = SearchINodeDestroyableFactory.GetNodeLordNeftusk();
            INode mhelob = SearchINodeDestroyableFactory.GetNodeLordMhelob();
            // Any lord still found stops the task. For example, if only Mhelob remains, that alone
            // skips the objective's tasks.
            if ( ekropis != null || agrolekh != null || ubjao != null || neftusk != null || mhelob != null )
            {
                yield break;
            }

            Mechanicus.Data.Missions.ObjectiveBattle objective = BattleManager.room.template.data.objectives.First();
            // Each triggerable task is awaited before the next one starts, so they run strictly in
            // the order the objective returns them.
            foreach ( ITaskTriggerable triggerableTask in objective.GetTriggerableTasks() )
            {
                yield return Execute( triggerableTask );
            }
        }
    }
}
