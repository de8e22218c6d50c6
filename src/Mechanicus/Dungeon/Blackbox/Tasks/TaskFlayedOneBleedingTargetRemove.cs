/*
 * Clears the flayed ones' bleeding-target state in two passes and then resets the stored target.
 * The first pass hides and removes the bleeding-target buff on every living active enemy of the
 * Necron player. The second pass removes the movement buff from every living flayed one among the
 * Mechanicus player's enemies. The Mechanicus player's flayedOnesTarget is then set to null.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskFlayedOneBleedingTargetRemove : Task
    {
        public override IEnumerator Execute()
        {
            foreach (INodeDestroyable nodeDestroyable in SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(DungeonManager.GetNecron().GetPlayer()))
            {
                if (!(nodeDestroyable is INodeBuffable nodeBuffable)) { continue; }

                BuffFlayedOneBleedingTarget buffBlessingTarget = nodeBuffable.GetBuffs().Get<BuffFlayedOneBleedingTarget>();
                if (buffBlessingTarget != null)
                {
                    // The hide step is appended before the removal task runs, so in the step list
                    // it comes ahead of any step that task appends.
                    AppendStep(new StepINodeBuffableFlayedOneBleedingTargetHide(nodeBuffable));
                    yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, buffBlessingTarget));
                }
            }
            
            foreach (INodeDestroyable nodeDestroyable in SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
            {
                if (!(nodeDestroyable is INodeBuffable nodeBuffable)) { continue; }
                if (!(nodeDestroyable is NodeNecronFlayedOne)) { continue; }
                
                BuffFlayedOneMovement buffMovement = nodeBuffable.GetBuffs().Get<BuffFlayedOneMovement>();
                if (buffMovement != null)
                {
                    yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, buffMovement));
                }
            }
            
            // This action is added even when no buff was found, so the stored target is cleared on
            // every run.
            AddAction(new ActionNodePlayerFlayedOnesTargetSet(DungeonManager.GetMechanicus(), null));
        }
    }
}
