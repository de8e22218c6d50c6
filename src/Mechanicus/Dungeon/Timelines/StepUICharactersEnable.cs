/*
 * Timeline step that passes an optional collection of playables, null by default, to
 * UICharacters.Enable when it starts, and completes on its first Update.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUICharactersEnable : Step
    {
        IEnumerable<INodePlayable> nodePlayables;
        public StepUICharactersEnable(IEnumerable<INodePlayable> nodePlayables = null)
        {
            this.nodePlayables = nodePlayables;
        }
        
        public override void Start() => UIManager.GetUI<UICharacters>().Enable(nodePlayables);
        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
