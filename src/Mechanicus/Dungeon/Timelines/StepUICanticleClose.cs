/*
 * Timeline step that hides the UICanticles panel when it starts and completes on its first Update.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICanticleClose : Step
    {
        public StepUICanticleClose() { }

        public override void Start() => UIManager.GetUI<UICanticles>().Hide();
        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
