/*
 * Timeline step that calls Blur on a road tile, passing the visited flag supplied at construction,
 * and completes on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepRoadTileBlur : StepItem<RoadTile>
    {
        private readonly bool isVisited;
        public StepRoadTileBlur(RoadTile roadTile, bool isVisited) : base(roadTile) 
        {
            this.isVisited = isVisited;
        }

        public override void Start() => item.Blur(isVisited);

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
