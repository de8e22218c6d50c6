/*
 * Holds battle-start handlers that each build a task, and runs them one after another, in
 * subscription order, through the caller's execute coroutine.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using System;
using System.Collections;

namespace Mechanicus.Dungeon.Data.Level
{
	public class BattleEvents
	{
		public Func<ITask> onStart;

		public IEnumerator OnStart(Func<ITask, IEnumerator> execute)
		{
			if(onStart == null)
				yield break;

			foreach(var ev in onStart.GetInvocationList())
				yield return execute((Task)ev.DynamicInvoke());
		}
	}
}
