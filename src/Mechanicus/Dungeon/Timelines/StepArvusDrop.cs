/*
 * Step that keeps a start position but does nothing in Start or End and reports completion on its
 * first Update, so it finishes in the same call that starts it.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepArvusDrop : Step
    {
        private readonly Vector3 startPos;
        
        public StepArvusDrop(Vector3 startPos)
        {
            this.startPos = startPos;
        }

        public override void Start()
        {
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
