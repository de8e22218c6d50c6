/*
 * Initialize task for the scarab trap; it is bound through the base class, but its Execute yields
 * nothing and records no action.
 */
using System.Collections;
using UnityEngine;
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveScarabsTrapInitialize : TaskINodeInteractive<NodeScarabsTrap>
    {
        public override IEnumerator Execute()
        {
            yield break;
        }
    }
}
