/*
 * Wraps an existing IEnumerator as a Task whose Execute just yields that enumerator.
 */
using System.Collections;
using JetBrains.Annotations;
using Mechanicus.Dungeon;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	public class ActionTaskInstance : Task
	{
		private IEnumerator task;

		public ActionTaskInstance([NotNull] IEnumerator task)
		{
			this.task = task;
		}

		public override IEnumerator Execute()
		{
			yield return task;
		}
	}
}
