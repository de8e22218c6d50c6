/*
 * Timeline step that removes the given canticle from the UICanticleActive panel when it starts and
 * completes on its first Update.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICanticleActiveHide : Step
    {
        private Canticle canticle;

        public StepUICanticleActiveHide(Canticle canticle)
        {
            this.canticle = canticle;
        }
        
        public override void Start() => UIManager.GetUI<UICanticleActive>().RemoveCanticle(canticle);
        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
