/*
 * Steps that start and stop the tile glitch effect of the world HUD's HUDTileGlitches widget. The
 * start step stores the list of grid nodes it is given and passes that list in Start. The stop
 * step calls StopGlitches with no node list. Both end on their first Update.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDTileGlitchesStart : Step
    {
        private readonly IList<GridNode> gridNodes;

        public StepHUDTileGlitchesStart(IList<GridNode> gridNodes)
        {
            this.gridNodes = gridNodes;
        }
        
        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDTileGlitches>().StartGlitches(gridNodes);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }
    
    
    public class StepHUDTileGlitchesStop : Step
    {
        public StepHUDTileGlitchesStop()
        {

        }
        
        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDTileGlitches>().StopGlitches();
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
