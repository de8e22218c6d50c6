/*
 * Timeline step that hides a HUD container by deactivating its game object in Start, then reports
 * completion on its first Update.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHudContainerHide : StepItem<UIHudContainer>
    {
        public StepHudContainerHide(UIHudContainer container) : base(container)
        {
        }

        public override void Start()
        {
            item.gameObject.SetActive(false);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
