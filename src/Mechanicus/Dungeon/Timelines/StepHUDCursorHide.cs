/*
 * Timeline step that hides one world cursor HUD, chosen by index, and reports completion at once.
 */
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDCursorHide : Step
    {
        /// <summary>
        /// Stays 0 unless SetIndex is called before Start; it selects which cursor HUD is hidden.
        /// </summary>
        private int index;

        public StepHUDCursorHide SetIndex(int index)
        {
            this.index = index;
            return this;
        }

        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDCursor>(index).Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
