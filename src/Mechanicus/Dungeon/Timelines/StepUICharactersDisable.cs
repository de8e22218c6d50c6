/*
 * Timeline step that passes an optional collection of playables, null by default, to
 * UICharacters.Disable when it starts, and completes on its first Update.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICharactersDisable : Step
    {
        IEnumerable<INodePlayable> nodePlayables;
        public StepUICharactersDisable(IEnumerable<INodePlayable> nodePlayables = null)
        {
            this.nodePlayables = nodePlayables;
        }
        
        public override void Start() => UIManager.GetUI<UICharacters>().Disable(nodePlayables);
        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
