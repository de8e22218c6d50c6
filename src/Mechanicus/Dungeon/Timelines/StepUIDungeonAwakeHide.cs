/*
 * Hides the awakeLevel element of the common UI container as a timeline step, and logs the step
 * first.
 */
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIDungeonAwakeHide : Step
    {
        public StepUIDungeonAwakeHide()
        {
        }
        
        public override void Start()
        {
            // Writes "Hide " followed by the step's ToString to the Unity console.
            Debug.Log("Hide "+this);
            UIManager.GetUI<UIContainerCommon>().awakeLevel.Hide();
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
