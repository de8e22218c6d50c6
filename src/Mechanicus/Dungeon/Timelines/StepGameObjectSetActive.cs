/*
 * Calls SetActive on the game object with the stored value in Start and completes on the first
 * Update, in the same Execute call.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectSetActive : StepGameObject
    {
        private bool value;

        public StepGameObjectSetActive(GameObject gameObject, bool value) : base(gameObject)
        {
            this.value = value;
        }

        public override void Start()
        {
            gameObject.SetActive(value);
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
