/*
 * Fills the buff info UI from a controllable node when the step starts. Update returns true at
 * once.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines 
{
    public class StepUISkillsBuffRefresh : StepItem<INodeControllable>
    {
        public StepUISkillsBuffRefresh(INodeControllable nodeControllable) : base(nodeControllable) { }
        
        public override void Start()
        {
            // The as cast gives null when the node does not implement INodeBuffable, and that null
            // is what Populate then receives.
            UIManager.GetUI<UIBuffInfoContainer>().Populate(item as INodeBuffable);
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
