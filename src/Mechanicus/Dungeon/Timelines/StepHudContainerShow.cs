/*
 * Timeline step that shows a HUD container by activating its game object, then reports completion
 * on its first Update.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHudContainerShow : StepItem<UIHudContainer>
    {
        public StepHudContainerShow(UIHudContainer container) : base(container)
        {
        }

        public override void Start()
        {
            item.gameObject.SetActive(true);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
