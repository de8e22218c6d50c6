/*
 * Queues the initialization action for a flying platform and finishes at once, without waiting for
 * that action to run. Execute yields nothing, so the caller resumes immediately, while
 * ActionFlyingPlatformInit does the setup itself.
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
	public class TaskFlyingPlatformInit : TaskItem<FlyingPlatform>
	{
		public TaskFlyingPlatformInit(FlyingPlatform platform) : base(platform)
		{
		}

		public override IEnumerator Execute()
		{
			//INIT
			AddAction(new ActionFlyingPlatformInit(item));
			yield break;
		}
	}
}
