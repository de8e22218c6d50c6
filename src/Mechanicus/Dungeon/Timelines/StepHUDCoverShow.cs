/*
 * Timeline step that shows the world cover HUD at a stored position with a set of cover node
 * directions, then reports completion on its first Update.
 */
using Mechanicus.Dungeon.HUD;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDCoverShow : Step
    {
        private Vector3 position;
        private IEnumerable<IGridNodeDirection> coverNodes;

        public StepHUDCoverShow(Vector3 position, IEnumerable<IGridNodeDirection> coverNodes)
        {
            this.position = position;
            // Only the reference is kept, so changes to the source collection before Start are
            // what the HUD receives.
            this.coverNodes = coverNodes;
        }

        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDCover>().Show(position, coverNodes);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
