/*
 * Calls a method at most once per Update after its interval has passed.
 */
using System;

namespace ZenveVik.Inputs {
	public class InputInterpreterUpdateInterval {
		private readonly Action method;
		private readonly float intervalTime;
		private float elapsedTime;


		public InputInterpreterUpdateInterval(Action method, float intervalTime) {
			this.method = method;
			this.intervalTime = intervalTime;
			// Starting full makes the first Update call at once. One long frame still gives one
			// call: interval 1, elapsed 0.2, delta 2.5 leaves 0.7.
			elapsedTime = this.intervalTime;
		}

		public void Update(float deltaTime) {
			elapsedTime += deltaTime;
			if(elapsedTime < intervalTime)
				return;

			while(intervalTime > 0f && elapsedTime > intervalTime) {
				elapsedTime -= intervalTime;
			}

			if(method != null) {
				method();
			}
		}
	}
}
