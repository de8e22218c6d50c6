/*
 * Switches the input manager to context type T at the given index when the step starts, then
 * reports done immediately.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepInputContext<T> : Step where T : InputContext
	{
		private int contextIndex;

		public StepInputContext(int contextIndex = 0)
		{
			this.contextIndex = contextIndex;
		}

		public override void Start()
		{
			InputManager.SetContext<T>(contextIndex);
		}

		public override bool Update(float deltaTime)
		{
			return (true);
		}

		public override void End()
		{
		}
	}
}
