/*
 * Runs whatever task a platform returns from OnBattleInitialized and waits for it to finish.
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
	public class TaskIPlatformOnBattleInitialized : TaskItem<IPlatform>
	{
		public TaskIPlatformOnBattleInitialized(IPlatform platform) : base(platform)
		{
		}

		public override IEnumerator Execute()
		{
			Task task = item.OnBattleInitialized();
			// A null result means the platform has no work at battle start, and the task then ends
			// without yielding anything.
			if (task != null)
			{
				yield return Execute(task);
			}
		}
	}
}
