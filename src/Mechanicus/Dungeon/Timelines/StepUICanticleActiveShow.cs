/*
 * Timeline step that adds the given canticle to the UICanticleActive panel when it starts and
 * completes on its first Update.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICanticleActiveShow : Step
    {
        private Canticle canticle;

        public StepUICanticleActiveShow(Canticle canticle)
        {
            this.canticle = canticle;
        }
        
        public override void Start() => UIManager.GetUI<UICanticleActive>().AddCanticle(canticle);
        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
