/*
 * Enabling a cross turret appends a weapon refresh and then the enable step, in that order, and
 * the task finishes without waiting on either.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveNecronTurretCrossEnable : TaskINodeInteractive<NodeNecronTurretCross> {
        public override IEnumerator Execute() {
            AppendStep(new StepNodeNecronTurretCrossRefreshWeapons(nodeInteractive));
            AppendStep(new StepNodeNecronTurretCrossEnable(nodeInteractive));
            yield break;
        }
    }
}
