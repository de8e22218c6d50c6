/*
 * Yield instruction that waits in real time since startup, so it ignores timeScale; the deadline
 * is fixed at construction as the current time plus waitTime.
 */
using UnityEngine;

namespace ZenveVik.Utils.YieldInstruction
{
	public class CustomWaitForSeconds : CustomYieldInstruction
	{
		private float waitTime;

		public CustomWaitForSeconds(float waitTime)
		{
			this.waitTime = Time.realtimeSinceStartup + waitTime;
		}

		public override bool keepWaiting => Time.realtimeSinceStartup < waitTime;

		public override string ToString()
		{
			return base.ToString() + " " + Time.realtimeSinceStartup + "/" + waitTime;
		}
	}
}
