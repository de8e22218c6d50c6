/*
 * Shows the UINecronAwakening popup for a dungeon modifier given at construction. Start passes the
 * modifier on, and Update returns true at once.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIDungeonAwakePopupShow : Step
    {
        /// <summary>
        /// Modifier handed to the popup's Show when the step starts.
        /// </summary>
        DungeonModifier modifier;

        public StepUIDungeonAwakePopupShow(DungeonModifier modifier)
        {
            this.modifier = modifier;
        }
        
        public override void Start()
        {
            UIManager.GetUI<UINecronAwakening>().Show(modifier);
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
