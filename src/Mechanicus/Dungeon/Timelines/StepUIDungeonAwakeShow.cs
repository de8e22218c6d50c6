/*
 * Shows the awakeLevel element of the common UI container in Start, as the counterpart of
 * StepUIDungeonAwakeHide. It returns true on its first Update.
 */
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIDungeonAwakeShow : Step
    {
        public StepUIDungeonAwakeShow()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIContainerCommon>().awakeLevel.Show();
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
