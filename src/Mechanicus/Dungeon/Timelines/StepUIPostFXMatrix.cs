/*
 * Plays the battle matrix post effect with a material, forward or reversed, together with a
 * one-shot sound event, and can also show the Necron overlay for the same duration. Start starts
 * the sound, the overlay and the effect, and queues delayed callbacks through TimeManager. Update
 * then counts the duration down unless instant is set.
 */
using ZenveVik;
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIPostFXMatrix : Step
    {
        readonly Material material;
        private float duration;
        readonly bool reverse;
        readonly bool instant;
        readonly bool showNecron;

        public StepUIPostFXMatrix(Material material, float duration, bool reverse = false, bool instant = false, bool showNecron = false)
        {
            this.material = material;
            this.duration = duration;
            this.reverse = reverse;
            this.instant = instant;
            this.showNecron = showNecron;
        }
        
        public override void Start()
        {
            // The In event plays for a forward run and the Out event for a reverse run.
            if (!reverse)
            {
                UIManager.GetUI<UIPostFXBattle>().gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_VFX_Matrix_Battle_In");
            }
            else
            {
                UIManager.GetUI<UIPostFXBattle>().gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_VFX_Matrix_Battle_Out");
            }

            if(showNecron)
            {
                UIManager.GetUI<UIPostFXNecrons>().Show(duration);

                // Hides the overlay once duration has passed. The callback returns early if
                // UIManager yields no UIPostFXNecrons by then.
                TimeManager.Delay(duration, () =>
                {
                    if (UIManager.GetUI<UIPostFXNecrons>() == null) 
                        return;

                    UIManager.GetUI<UIPostFXNecrons>().Hide();
                });
            }

            // The component is enabled before Play and switched off again by the delayed callback
            // below.
            UIManager.GetUI<UIPostFXBattle>().enabled = true;
            UIManager.GetUI<UIPostFXBattle>().Play(material, duration, reverse);

            // Delay gets duration's value at this moment, so Update counting the field down later
            // does not shorten the callback.
            TimeManager.Delay(duration, () =>
            {
                if (UIManager.GetUI<UIPostFXNecrons>() == null) 
                    return;

                UIManager.GetUI<UIPostFXBattle>().enabled = false;
            });
        }

        public override bool Update(float deltaTime)
        {
            // With instant set, Update returns true at once, while the effect and the callbacks
            // still run for the full duration.
            if (instant) return true;

            duration -= deltaTime;
            // The test is strictly below zero. With duration 0.5 and deltaTime 0.25, the value
            // goes 0.25, 0, then -0.25, so Update returns true on the third call.
            return duration < 0;
        }

        public override void End()
        {
        }
    }
}
