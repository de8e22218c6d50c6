/*
 * Refreshes the skills UI for one controllable node when the step starts. The node is held as item
 * by the StepItem base, and Update returns true at once.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsRefresh : StepItem<INodeControllable>
    {
        public StepUISkillsRefresh(INodeControllable nodeControllable) : base(nodeControllable) { }
        
        public override void Start()
        {
            UIManager.GetUI<UISkills>().Refresh(item);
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
