/*
 * Timeline step that shows the UICharacs panel for the attributable node given at construction,
 * then completes on its first Update.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICharacsShow : Step
    {
        private readonly INodeAttributable nodeAttributable;

        public StepUICharacsShow(INodeAttributable nodeAttributable)
        {
            this.nodeAttributable = nodeAttributable;
        }
        
        public override void Start() => UIManager.GetUI<UICharacs>().Show(nodeAttributable);

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
