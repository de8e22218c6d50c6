/*
 * Timeline step that, once in Start, asks every world HUD implementing IHUDGrid to refresh its
 * position for one grid node, then reports completion immediately.
 */
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.HUD;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDGridRefreshPosition : Step
    {
        private GridNode gridNode;

        public StepHUDGridRefreshPosition(GridNode gridNode)
        {
            this.gridNode = gridNode;
        }

        public override void Start()
        {
            // Fetching by interface covers every grid HUD at once, so new grid HUD types are
            // refreshed without changing this step.
            IEnumerable<IHUDGrid> huds = HUDManager.HUDWorld.GetHuds<IHUDGrid>();
            foreach (var hud in huds)
            {
                hud.RefreshPosition(gridNode);
            }
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
