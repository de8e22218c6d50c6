/*
 * Closes out a battle for both the victory and defeat paths. On a win it first collects every
 * remaining collectable; then both paths remove flayed-one bleeding targets, end each active node
 * and deactivate the canticles, and finally add the battle-end action and raise a static event.
 */
using System;
using System.Collections;
using Action = System.Action;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleEnd : Task
    {
        /// <summary>
        /// Static, so subscribers hear every battle end without holding a task instance; it is
        /// raised only after the end action is added.
        /// </summary>
        public static event Action OnExecute;
        
        private readonly bool victory;

        public TaskBattleEnd(bool victory)
        {
            this.victory = victory;
        }
                
        public override IEnumerator Execute()
        {
            if (victory)
            {
                // Gives each collect its own interactive step layer, e.g. the third collectable
                // gets layer index 2.
                var collectableCounter = 0;
                foreach (var collectable in SearchINodeTacticalPointCollectableFactory.GetAllCollectable())
                {
                    yield return Execute(new TaskINodeTacticalPointCollect(collectable, DungeonManager.GetMechanicus(),
                            collectable.GetTacticalPoint())
                        .SetStepLayer((int)TimelineConfig.GetInteractiveLayer(collectableCounter)));
                    collectableCounter++;
                }
            }
            
            yield return Execute(new TaskFlayedOneBleedingTargetRemove());
            
            foreach (var nodes in SearchNodeFactory.GetAllActive())
            {
                yield return Execute(new TaskNodeBattleEnd(nodes));
            }

            // Walks the list from the end, so if deactivating a canticle removes it from the list,
            // the indices still to visit stay valid.
            for (var i = BattleManager.battleData.canticles.Count - 1; i >= 0; i--)
            {
                yield return Execute(new TaskCanticleDeactivate(BattleManager.battleData.canticles[i]));
            }

            AddAction(new ActionBattleEnd());
            OnExecute?.Invoke();
        }
    }
}
