/*
 * Yield instruction that keeps waiting until the frame counter passes the frame it was created on,
 * so it resumes on the next frame or later.
 */
using UnityEngine;

namespace ZenveVik.Utils.YieldInstruction
{
	public class CustomWaitForNextFrame : CustomYieldInstruction
	{
		private float waitFrame;

		public CustomWaitForNextFrame()
		{
			waitFrame = Time.frameCount + 1;
		}

		public override bool keepWaiting => Time.frameCount < waitFrame;

		public override string ToString()
		{
			return base.ToString() + " " + Time.frameCount + "/" + waitFrame;
		}
	}
}
