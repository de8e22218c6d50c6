/*
 * Timeline step that shows the FOV distance HUD of a destroyable node with a distance, an in-FOV
 * flag and an optional skill list, all captured at construction, then reports completion on its
 * first Update.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeDestroyableFOVDistanceShow : Step
    {
        private INodeDestroyable nodeDestroyable;
        private float distance;
        private bool inFov;
        private readonly List<ISkill> skills;

        /// <summary>
        /// inFov defaults to true and skills to null; the list is stored by reference and read only
        /// at Start.
        /// </summary>
        public StepHUDINodeDestroyableFOVDistanceShow(INodeDestroyable nodeDestroyable, float distance, bool inFov = true, List<ISkill> skills = null)
        {
            this.nodeDestroyable = nodeDestroyable;
            this.distance = distance;
            this.inFov = inFov;
            this.skills = skills;
        }

        public override void Start()
        {
            var hud = nodeDestroyable.Get().Hud.GetHud<HUDFOVDistance>();
            hud.Show(distance, inFov, skills);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
