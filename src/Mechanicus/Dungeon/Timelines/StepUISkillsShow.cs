/*
 * Shows the skills part of the control UI and then fills the skills UI for one controllable node,
 * both in Start.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUISkillsShow : StepItem<INodeControllable>
    {
        public StepUISkillsShow(INodeControllable nodeControllable) : base(nodeControllable)
        {
        }
        
        public override void Start()
        {
            // ShowSkills on UIControl runs before Display on UISkills. Update returns true on its
            // first call.
            UIManager.GetUI<UIControl>().ShowSkills();
            UIManager.GetUI<UISkills>().Display(item);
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
