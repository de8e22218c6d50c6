/*
 * Sets a static Ctan fireball node's starting state. If SearchINodeInteractiveConstraints reports
 * the node as active, the generic enable task runs on it; otherwise the generic disable task runs.
 * The task ends once that nested task has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeInteractiveNecronCtanFireballStaticInitialize : TaskINodeInteractive<NodeNecronCtanFireballStatic>
	{
		public TaskINodeInteractiveNecronCtanFireballStaticInitialize()
		{
		}

        public override IEnumerator Execute()
        {
            // The choice reads the node's current active state rather than a starting flag in its
            // data.
            if (SearchINodeInteractiveConstraints.IsActive(nodeInteractive))
            {
                yield return Execute(new TaskINodeInteractiveEnable(nodeInteractive));
            }
            else
            {
                yield return Execute(new TaskINodeInteractiveDisable(nodeInteractive));
            }

            yield break;
        }
    }
}
