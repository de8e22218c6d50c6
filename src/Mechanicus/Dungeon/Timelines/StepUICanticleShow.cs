/*
 * Timeline step that hands a list of canticles to the UICanticles panel and shows it, completing
 * on its first Update.
 */
using System.Collections.Generic;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICanticleShow : Step
    {
        private List<Canticle> canticles;

        public StepUICanticleShow(List<Canticle> canticles)
        {
            this.canticles = canticles;
        }
        
        public override void Start()
        {
            // The list is assigned before Show so that the panel is shown with these canticles.
            UIManager.GetUI<UICanticles>().canticles = canticles;
            UIManager.GetUI<UICanticles>().Show();
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
