/*
 * Timeline step that stops a projectile container VFX that is already playing when the step
 * starts, and completes immediately.
 */
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepVFXProjectileContainerStop<T> : StepItem<T> where T : VFXProjectileContainer
	{
		public StepVFXProjectileContainerStop(T vfx) : base(vfx)
		{
		}

		public override void Start()
		{
			item.Stop();
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{
		}
	}
}
