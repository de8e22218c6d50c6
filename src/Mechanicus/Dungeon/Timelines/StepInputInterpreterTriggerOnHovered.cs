/*
 * Asks interpreter U of input context T to run its hover trigger at start, then reports done. It
 * passes along the optional screen position given at construction.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Input;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepInputInterpreterTriggerOnHovered<T, U> : Step
		where T : InputContext
		where U : InputInterpreter, IInputInterpreterHoverable
	{
		private Vector2? screenPosition;

		public StepInputInterpreterTriggerOnHovered(Vector2? screenPosition = null)
		{
			this.screenPosition = screenPosition;
		}

		public override void Start()
		{
			var inputInterpreterHoverable = InputManager.Get<T, U>();
			// The position stays null when the constructor was given none.
			inputInterpreterHoverable.TriggerOnHover(screenPosition);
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
