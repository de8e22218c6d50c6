/*
 * Initializes a flayed-one spawn node by doing nothing: Execute ends at once and queues no steps
 * or actions, so the node stays as placed.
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
	public class TaskINodeInteractiveFlayedOneSpawnInitialize : TaskINodeInteractive<NodeFlayedOneSpawn>
	{
		public TaskINodeInteractiveFlayedOneSpawnInitialize()
		{
		}

		public override IEnumerator Execute()
		{
            yield break;
        }
	}
}
