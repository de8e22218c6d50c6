/*
 * Runs an IPlatform's own Initialize task as a nested task and waits for it to finish. Because the
 * platform supplies its setup as a Task, any platform type goes through the same task pipeline.
 */
using System.Collections;
using ZenveVik.PathFinding;
using UnityEngine;
using ZenveVik.Utils.YieldInstruction;
using Pathfinding;
using ZenveVik.Utils;
using Mechanicus.Data;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Grid;
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskIPlatformInit : TaskItem<IPlatform>
	{
		public TaskIPlatformInit(IPlatform platform) : base(platform)
		{
		}

		public override IEnumerator Execute()
		{
			yield return Execute(item.Initialize());
		}
	}
}
