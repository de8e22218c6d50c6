/*
 * Makes the mouse interpreter of input context T run its cursor-moving trigger once at start, then
 * reports done at once.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Input;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepInputInterpreterTriggerOnCursorMoving<T> : Step
		where T : InputContext
	{
		private Vector2? screenPosition;

		public StepInputInterpreterTriggerOnCursorMoving(Vector2? screenPosition = null)
		{
			this.screenPosition = screenPosition;
		}

		public override void Start()
		{
			// The step is generic only so it can select which context's mouse interpreter to use.
			InputManager.Get<T, InputInterpreterMouse>().TriggerOnCursorMoving();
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
