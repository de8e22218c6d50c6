/*
 * Two timeline steps for the noosphere highlight HUD: one shows a given set of grid nodes, the
 * other calls ShowAll; both forward a callback taking a HUDHighlightedNodeInNoosphere, act once in
 * Start, and report completion on their first Update.
 */
using ZenveVik.PathFinding;
using System.Collections.Generic;
using System;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDGridHighlightedNodeInNoosphereShow : Step
    {
        /// <summary>
        /// Only the reference is stored, so the set's contents at Start, not at construction, are
        /// what the HUD receives.
        /// </summary>
        private HashSet<GridNode> gridNodes;
        /// <summary>
        /// Forwarded to the HUD unchanged along with the node set.
        /// </summary>
        private Action<HUDHighlightedNodeInNoosphere> OnNodeShown;

        public StepHUDGridHighlightedNodeInNoosphereShow(HashSet<GridNode> gridNodes, Action<HUDHighlightedNodeInNoosphere> OnNodeShown)
        {
            this.gridNodes = gridNodes;
            this.OnNodeShown = OnNodeShown;
        }

        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDGridHighlightedNodeInNoosphere>().Show(gridNodes, OnNodeShown);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
    
    public class StepHUDGridHighlightedNodeInNoosphereShowAll : Step
    {
        private Action<HUDHighlightedNodeInNoosphere> OnNodeShown;

        public StepHUDGridHighlightedNodeInNoosphereShowAll(Action<HUDHighlightedNodeInNoosphere> OnNodeShown)
        {
            this.OnNodeShown = OnNodeShown;
        }

        public override void Start()
        {
            // No node set is passed here; the HUD's ShowAll decides which nodes to show.
            HUDManager.HUDWorld.GetHud<HUDGridHighlightedNodeInNoosphere>().ShowAll(OnNodeShown);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
