/*
 * Damages the node that set off a ground trap. If the node given through SetINodeSkillable is not
 * destroyable, nothing happens. Otherwise a trap step is appended and a flat-damage hit runs
 * through TaskINodeSkillableHitFactory, with the Necron player passed in.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaTriggerGroundTrapTrigger : TaskItem<AreaTriggerGroundTrap>, ITaskIAreaTrigger
    {
        private INodeSkillable nodeSkillable;

        public TaskIAreaTriggerGroundTrapTrigger(AreaTriggerGroundTrap areaTrigger) : base(areaTrigger) { }
        
        public override IEnumerator Execute()
        {
            if (!(nodeSkillable is INodeDestroyable target)) { yield break; }
            AppendStep(new StepAreaTriggerGroundTrapTrigger(item));
            // The same node is passed as both the skillable and the destroyable of the hit info.
            TargetDestroyableInfo targetDestroyableInfo = new TargetDestroyableInfo(nodeSkillable, target);
            // The info's damages are replaced by one fixed health-type entry.
            targetDestroyableInfo.OverrideDamages(
                new List<IHitInfoDamage>() { new HitInfoDamage(2, 2, DamageConstant.DAMAGE_TYPE.HEALTH) }
            );
            yield return Execute(
                new TaskINodeSkillableHitFactory(target, DungeonManager.GetNecron(),
                    new HitInfoFlatDamage(targetDestroyableInfo)
                )
            );
        }

        void ITaskIAreaTrigger.SetINodeSkillable(INodeSkillable nodeSkillable)
        {
            this.nodeSkillable = nodeSkillable;
        }
    }
}
