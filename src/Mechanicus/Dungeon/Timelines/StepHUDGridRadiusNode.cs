/*
 * Two timeline steps for the radius node grid HUD: the hide step clears it by showing a null set,
 * while the show step clears it the same way and then shows the given nodes with a callback; both
 * act once in Start and report completion on their first Update.
 */
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.HUD;
using System;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDGridRadiusNodeHide : Step
    {
        public StepHUDGridRadiusNodeHide(HashSet<GridNode> gridNodes = null)
        {
        }

        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDGridRadiusNode>().Show(null);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End() { }
    }

    public class StepHUDGridRadiusNodeShow : Step
    {
        private HashSet<GridNode> gridNodes;
        private Action<HUDRadiusNode> OnNodeShown;

        public StepHUDGridRadiusNodeShow(HashSet<GridNode> gridNodes, Action<HUDRadiusNode> OnNodeShown)
        {
            this.gridNodes = gridNodes;
            this.OnNodeShown = OnNodeShown;
        }

        public override void Start()
        {
            // Resetting with null first keeps the result independent of whatever set the HUD was
            // last given.
            HUDManager.HUDWorld.GetHud<HUDGridRadiusNode>().Show(null);
            HUDManager.HUDWorld.GetHud<HUDGridRadiusNode>().Show(gridNodes, OnNodeShown);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End() { }
    }
}
