/*
 * Puts a barrier wall into its blocking state: it queues an action that turns the wall node on,
 * then marks the node's grid data as not walkable, and ends without waiting.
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
	public class TaskINodeInteractiveBarrierWallEnable : TaskINodeInteractive<NodeBarrierWall>
	{
		public TaskINodeInteractiveBarrierWallEnable()
		{
		}

		public override IEnumerator Execute()
		{
            AddAction(new ActionNodeBarrierWallEnable(nodeInteractive));
            // This is set directly on the data rather than through the queued action, so
            // walkability changes as soon as this task runs.
            nodeInteractive.data.SetWalkable(false);
            yield break;
		}
	}
}
