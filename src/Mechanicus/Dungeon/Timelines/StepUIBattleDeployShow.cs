/*
 * Timeline step that fills the UIBattleDeploy panel with the playables, callbacks and flags set on
 * its public fields, then calls ShowDeployment(false) on UIControl. It completes on its first
 * Update.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIBattleDeployShow : Step
    {
        /// <summary>
        /// Set these fields after construction and before Start runs, because Start passes them on
        /// exactly as they are at that moment.
        /// </summary>
        public IEnumerable<INodePlayable> playables;
        public Action<INodePlayable> onSelect;
        public Action<INodePlayable> onRemove;
        public Action onStart;
        public bool forReinforcement;
        public bool freeCognition;
        public StepUIBattleDeployShow() { }

        public override void Start()
        {
            UIManager.GetUI<UIBattleDeploy>().Refresh(playables, onSelect, onRemove, onStart, forReinforcement, freeCognition);
            UIManager.GetUI<UIControl>().ShowDeployment(false);
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
