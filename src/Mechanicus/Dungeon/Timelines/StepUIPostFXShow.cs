/*
 * Plays a post effect through UIPostFX with a material and a duration, and by default plays a
 * one-shot sound event first.
 */
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIPostFXShow : Step
    {
        readonly Material material;
        readonly float duration;
        readonly bool impossibleSfx;

        public StepUIPostFXShow(Material material, float duration = 0.5f, bool impossibleSfx = true)
        {
            this.material = material;
            this.duration = duration;
            this.impossibleSfx = impossibleSfx;
        }
        
        public override void Start()
        {
            if (impossibleSfx)
            {
                // Plays only when impossibleSfx is true, which is the default, and always before
                // the effect starts.
                UIManager.GetUI<UIPostFX>().gameObject.SafePlayOneShotAttached("event:/UI/M_UI_bouton_impossible_Fight");
            }

            UIManager.GetUI<UIPostFX>().Play(material, duration);
        }

        public override bool Update(float deltaTime)
        {
            // Returns true on the first call. The effect's duration, 0.5 seconds by default, is
            // left to the UI.
            return true;
        }

        public override void End()
        {
        }
    }
}
