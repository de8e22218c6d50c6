/*
 * Puts a turret in its starting state: if its interactive constraints report it active, the
 * generic enable task runs to completion, otherwise the generic disable task does.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveNecronTurretInitialize : TaskINodeInteractive<NodeNecronTurret> {
        public override IEnumerator Execute() {
            if (SearchINodeInteractiveConstraints.IsActive(nodeInteractive)) {
                yield return Execute(new TaskINodeInteractiveEnable(nodeInteractive));
            }
            else {
                yield return Execute(new TaskINodeInteractiveDisable(nodeInteractive));
            }
        }
    }
}
