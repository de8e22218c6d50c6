/*
 * Plays the Necron hurt post effect with a material, for a duration that defaults to 0.5 seconds.
 */
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{   
    public class StepUIPostFXHurtNecron : Step
    {
        readonly Material material;
        readonly float duration;

        public StepUIPostFXHurtNecron(Material material, float duration = 0.5f)
        {
            this.material = material;
            this.duration = duration;
        }
        
        public override void Start()
        {
            // Update returns true on its first call, so the step does not last for the effect's
            // duration.
            UIManager.GetUI<UIPostFXHurtNecron>().Play(material, duration);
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
