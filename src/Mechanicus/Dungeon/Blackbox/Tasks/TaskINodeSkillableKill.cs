/*
 * Finishes off a destroyable target after a hit. Unless forced, it acts only when the target is
 * judged dead. It then refreshes battle state, queues the killed action, strips every buff,
 * updates life and raises OnExecute. Reviveable targets hit without a critical are knocked out and
 * refreshed, and all others wait briefly and disintegrate.
 */
using System;
using System.Collections;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeSkillableKill : TaskItem<INodePlayer>
    {
        private IHitInfo hitInfo;
        private bool forceKill;

        public static event Action<IHitInfo> OnExecute;

        public static event Action<int, int> OnKill;

        public TaskINodeSkillableKill(INodePlayer nodeKiller, IHitInfo hitInfo) : base(nodeKiller)
        {
            this.hitInfo = hitInfo;
        }

        /// <summary>
        /// Sets forceKill so Execute skips the death check and always runs Kill.
        /// </summary>
        public TaskINodeSkillableKill SetForceSkill()
        {
            forceKill = true;
            return this;
        }

        public override IEnumerator Execute()
        {
            if (forceKill)
            {
                yield return Kill();
                yield break;
            }

            // Without the force flag, a target that is not dead leaves the task doing nothing.
            if (SearchINodeDestroyableConstraints.Dead(hitInfo.GetInfo().GetTarget()))
            {
                yield return Kill();
            }
        }

        private IEnumerator Kill()
        {
            INodeDestroyable nodeDestroyable = hitInfo.GetInfo().GetTarget();
            yield return Execute(new TaskBattleGlobalRefresh().SetKill(hitInfo.GetInfo().Source, nodeDestroyable));
            AddAction(new ActionINodeDestroyableKilledFactory(nodeDestroyable));
            INodeBuffable nodeBuffable = nodeDestroyable as INodeBuffable;
            if (nodeBuffable != null)
            {
                // Each buff is removed with its own instance number, one task at a time.
                foreach (Data.Buffs.Buff bf in nodeBuffable.GetBuffs().Gets())
                {
                    yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, bf, bf.instanceNumber));
                }
            }

            yield return Execute(new TaskINodeDestroyableUpdateLife(nodeDestroyable));
            if (TaskINodeSkillableKill.OnExecute != null)
            {
                TaskINodeSkillableKill.OnExecute(hitInfo);
            }

            // A critical hit always bypasses knock-out, so even reviveable targets disintegrate.
            if (nodeDestroyable.IsReviveable() && hitInfo.GetHitType() != DamageConstant.HIT_TYPE.HIT_CRITICAL)
            {
                yield return Execute(new TaskINodeDestroyableKnockOut(nodeDestroyable));
                yield return End(refresh: true);
            }
            else
            {
                AppendStep(new StepWait(0.2f));
                yield return Execute(new TaskINodeDestroyableDisintegrate(nodeDestroyable, item));
                yield return End();
            }
        }

        /// <summary>
        /// Only the knock-out path passes refresh, which runs the node refresh-state task on the
        /// killer's node; the disintegrate path ends without it.
        /// </summary>
        private IEnumerator End(bool refresh = false)
        {
            if (refresh)
            {
                yield return Execute(new TaskNodeRefreshState(item.Get(), true));
            }
        }
    }
}
