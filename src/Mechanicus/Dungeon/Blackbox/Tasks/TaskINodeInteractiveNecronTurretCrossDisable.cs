/*
 * Disabling a cross turret appends a weapon refresh first and then the disable step, and the task
 * finishes without waiting on either.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveNecronTurretCrossDisable : TaskINodeInteractive<NodeNecronTurretCross> {
        public override IEnumerator Execute() {
            AppendStep(new StepNodeNecronTurretCrossRefreshWeapons(nodeInteractive));
            AppendStep(new StepNodeNecronTurretCrossDisable(nodeInteractive));
            yield break;
        }
    }
}
