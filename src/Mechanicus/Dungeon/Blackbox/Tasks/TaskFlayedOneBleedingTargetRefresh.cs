/*
 * Moves the flayed ones' bleeding-target mark onto a Mechanicus-faction source. When the source is
 * null but a target remains, it only clears the marks, and only if that target is the stored one.
 * Otherwise it clears every mark through TaskFlayedOneBleedingTargetRemove and strips leftover
 * marks from the Necron player's active enemies. If the source has no mark yet, it gives the
 * source the bleeding-target buff and each living flayed one a movement buff. Last, a deferred
 * step records the source as the Mechanicus player's flayedOnesTarget.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskFlayedOneBleedingTargetRefresh : Task
    {
        private INodePlayer source;
        private INodeDestroyable target;
        /// <summary>
        /// When true, the refresh runs even if target equals the stored flayedOnesTarget.
        /// </summary>
        private readonly bool forceRefresh;

        public TaskFlayedOneBleedingTargetRefresh(INodePlayer source, INodeDestroyable target,
            bool forceRefresh = false)
        {
            this.source = source;
            this.target = target;
            this.forceRefresh = forceRefresh;
        }

        public override IEnumerator Execute()
        {
            // A null source with a target left means only cleanup is done; see DeadTarget.
            if (source == null && target != null)
            {
                yield return DeadTarget();
                yield break;
            }

            if (!(source is INodeBuffable sourceBuffable)) { yield break; }
            if (source == null || source.GetPlayer().Faction.type != Faction.TYPE.MECHANICUS) { yield break; }
            NodeNecronFlayedOne flayedOne = target as NodeNecronFlayedOne;
            if (flayedOne == null) { yield break; }
            // Unless forced, a target equal to the stored flayedOnesTarget is left as it is and
            // nothing is redone.
            if (!forceRefresh && target == DungeonManager.GetMechanicus().data.flayedOnesTarget) { yield break; }

            yield return Execute(new TaskFlayedOneBleedingTargetRemove());

            // This second pass uses GetAllEnemyActive rather than the alive-only search in the
            // remove task, and it skips target itself.
            foreach (INodeDestroyable nodeDestroyable in SearchINodeDestroyableFactory.GetAllEnemyActive(DungeonManager.GetNecron().GetPlayer()))
            {
                if (!(nodeDestroyable is INodeBuffable nodeBuffable)) { continue; }
                if (nodeBuffable == target) { continue; }
                
                BuffFlayedOneBleedingTarget buffToRemove = nodeBuffable.GetBuffs().Get<BuffFlayedOneBleedingTarget>();
                if (buffToRemove == null) { continue; }
                yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, buffToRemove));
            }

            // Buffs are added only if the source has no mark yet, and the flayed ones' movement
            // buffs are given only in that same case.
            if (sourceBuffable.GetBuffs().Get<BuffFlayedOneBleedingTarget>() == null)
            {
                BuffFlayedOneBleedingTarget buff = GetBuff();
                yield return Execute(new TaskINodeBuffableAdd(sourceBuffable, buff));

                foreach (NodeNecronFlayedOne fo in GetFlayedOnes())
                {
                    yield return Execute(new TaskINodeBuffableAdd(fo, GetBuffMovement())); }
            }

            // The lambda runs only when the step calls it, so the flayedOnesTarget action is added
            // at that point rather than during Execute.
            AppendStep(
                new StepCallMethod(() => { AddAction(new ActionNodePlayerFlayedOnesTargetSet(DungeonManager.GetMechanicus(), sourceBuffable)); })
            );
        }

        private IEnumerator DeadTarget()
        {
            // Marks are cleared only when the dead target is the stored flayedOnesTarget; any
            // other target leaves them in place.
            if (target != DungeonManager.GetMechanicus().data.flayedOnesTarget) { yield break; }
            yield return Execute(new TaskFlayedOneBleedingTargetRemove());
        }

        private static BuffFlayedOneBleedingTarget GetBuff()
        {
            return AssetLibrary.Get<EntityLibrary>().entityConfig.buffFlayedOneBleedingTarget;
        }

        private static BuffFlayedOneMovement GetBuffMovement()
        {
            return AssetLibrary.Get<EntityLibrary>().entityConfig.buffFlayedOneMovement;
        }

        /// <summary>
        /// Lazily yields the living flayed ones among the Mechanicus player's active enemies;
        /// nothing is cached, so each enumeration searches again.
        /// </summary>
        private IEnumerable<NodeNecronFlayedOne> GetFlayedOnes()
        {
            IList<INodeDestroyable> necronDestroyables =
                SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(DungeonManager.GetMechanicus().GetPlayer());

            foreach (INodeDestroyable nodeDestroyable in necronDestroyables)
            {
                NodeNecronFlayedOne flayedOne = nodeDestroyable as NodeNecronFlayedOne;
                if (flayedOne != null)
                {
                    yield return flayedOne; }
            }
        }
    }
}
