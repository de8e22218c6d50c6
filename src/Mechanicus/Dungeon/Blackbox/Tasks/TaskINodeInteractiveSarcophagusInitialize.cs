/*
 * A sarcophagus needs no setup, so initialization finishes at once without appending any steps.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskINodeInteractiveSarcophagusInitialize : TaskINodeInteractive<NodeSarcophagus> {
        public override IEnumerator Execute() {
            yield break;
        }
    }
}
