/*
 * Shows or hides each of the cross turret's four weapon objects from its arm's active flag, so the
 * model matches the arms that can fire.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveNecronTurretCrossInitialize : TaskINodeInteractive<NodeNecronTurretCross> {
        public override IEnumerator Execute() {
            AppendStep(new StepGameObjectSetActive(nodeInteractive.weaponBottom, nodeInteractive.data.bottomIsActive));
            AppendStep(new StepGameObjectSetActive(nodeInteractive.weaponLeft, nodeInteractive.data.leftIsActive));
            AppendStep(new StepGameObjectSetActive(nodeInteractive.weaponTop, nodeInteractive.data.topIsActive));
            AppendStep(new StepGameObjectSetActive(nodeInteractive.weaponRight, nodeInteractive.data.rightIsActive));

            // The four visibility steps are only appended; nothing is waited on here.
            yield break;
        }
    }
}
