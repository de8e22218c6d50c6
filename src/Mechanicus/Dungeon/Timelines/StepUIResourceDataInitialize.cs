/*
 * Initializes the blackstone resource UI with a number given at construction, in Start. Update
 * returns true on its first call.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIResourceDataInitialize : Step
    {
        readonly int number;

        public StepUIResourceDataInitialize(int number)
        {
            this.number = number;
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIResourceBlackstone>().Initialize(number);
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
