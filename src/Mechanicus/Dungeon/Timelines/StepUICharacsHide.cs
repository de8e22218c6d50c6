/*
 * Timeline step that hides the UICharacs panel when it starts and completes on its first Update.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICharacsHide : Step
    {
        public StepUICharacsHide() { }

        public override void Start() => UIManager.GetUI<UICharacs>().Hide();

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
