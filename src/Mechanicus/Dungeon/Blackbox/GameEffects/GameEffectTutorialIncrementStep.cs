/*
 * Records a cinematic step as done when applied by adding the step's guid to cinematicStepDone.
 * The step object itself is not modified.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTutorialIncrementStep : GameEffectItem<Cinematic>
    {
        private CinematicStep step;
        public GameEffectTutorialIncrementStep(Cinematic cinematic, CinematicStep step) : base(cinematic)
        {
            this.step = step;
        }

        public override void Apply()
        {
            item.data.cinematicStepDone.Add(step.GetGuid());
        }
    }
}
