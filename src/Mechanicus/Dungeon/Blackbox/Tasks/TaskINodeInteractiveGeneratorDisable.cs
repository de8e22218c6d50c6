/*
 * Turns a generator off by queuing a single step for that node. The task changes no data itself
 * and ends without waiting, so the effect happens when the timeline plays the step.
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

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeInteractiveGeneratorDisable : TaskINodeInteractive<NodeGenerator>
	{
		public TaskINodeInteractiveGeneratorDisable()
		{
		}

		public override IEnumerator Execute()
		{
            // The step is appended to the timeline rather than run now.
            AppendStep(new StepNodeGeneratorDisable(nodeInteractive));
            yield break;
		}
	}
}
