/*
 * Hides the UIBgMachineSpirit background when the step starts, and returns true on its first
 * Update.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIMachineSpiritHide : Step
    {
        public StepUIMachineSpiritHide()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIBgMachineSpirit>().Hide();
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
