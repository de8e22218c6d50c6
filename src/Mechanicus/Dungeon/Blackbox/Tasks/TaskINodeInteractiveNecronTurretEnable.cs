/*
 * Enabling a plain turret appends a single enable step and finishes at once without waiting on it.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveNecronTurretEnable : TaskINodeInteractive<NodeNecronTurret> {
        public override IEnumerator Execute() {
            AppendStep(new StepNodeNecronTurretEnable(nodeInteractive));
            yield break;
        }
    }
}
