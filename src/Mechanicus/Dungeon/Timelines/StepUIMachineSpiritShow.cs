/*
 * Shows the UIBgMachineSpirit background when the step starts, as the counterpart of
 * StepUIMachineSpiritHide. It returns true on its first Update.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIMachineSpiritShow : Step
    {
        private bool onlyCritical;
        
        public StepUIMachineSpiritShow(bool onlyCritical)
        {
            this.onlyCritical = onlyCritical;
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIBgMachineSpirit>().Show();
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
