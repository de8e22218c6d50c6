/*
 * Enables or disables the next button of the dungeon story UI, using a flag given at construction.
 */
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIStorySetButtonNext : Step
    {
        bool enableBtnNext;

        public StepUIStorySetButtonNext(bool enableBtnNext)
        {
        this.enableBtnNext = enableBtnNext;
        }
        
        public override void Start()
        {
            // The flag is applied when the step starts, and Update returns true at once.
            UIManager.GetUI<UIDungeonStoryManager>().SetButtonNext(enableBtnNext);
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
