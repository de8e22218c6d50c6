/*
 * Timeline step that shows the UIExploDeploy panel with an optional collection of playables, null
 * by default, and completes on its first Update.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICharactersExploEnable : Step
    {
        IEnumerable<INodePlayable> nodePlayables;
        public StepUICharactersExploEnable(IEnumerable<INodePlayable> nodePlayables = null)
        {
            this.nodePlayables = nodePlayables;
        }
        
        public override void Start() => UIManager.GetUI<UIExploDeploy>().Show(nodePlayables);
        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
