using System.Collections;
using UnityEngine;
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Loader;
using Mechanicus.Dungeon.Data.Entity;
using Mechanicus.Dungeon.Data.Character;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Resource;
using Mechanicus.Data.Locale;
using Mechanicus.Data.Constants;
using Mechanicus.Core.UI;
using Mechanicus.Menu;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Patterns.Observer;
using Mechanicus.Dungeon.Data.Hole;
using Mechanicus.Data.Patterns.Singleton;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// The scarab trap needs no setup when it is initialized, so this task finishes at once.
    /// </summary>
    public class TaskINodeInteractiveScarabsTrapInitialize : TaskINodeInteractive<NodeScarabsTrap>
    {
        public override IEnumerator Execute()
        {
            yield break;
        }
    }
}
