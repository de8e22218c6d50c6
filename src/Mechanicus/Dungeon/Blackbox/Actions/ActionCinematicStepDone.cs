/*
 * Marks a cinematic step as done by applying the tutorial step-increment effect to the cinematic
 * with the given step; no UI steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionCinematicStepDone : ActionItem<Cinematic>
	{
		private CinematicStep step;

		public ActionCinematicStepDone(Cinematic cinematic, CinematicStep step)
			: base(cinematic)
		{
			this.step = step;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectTutorialIncrementStep(item, step));
		}

		public override void ManageSteps()
		{
		}
	}
}
