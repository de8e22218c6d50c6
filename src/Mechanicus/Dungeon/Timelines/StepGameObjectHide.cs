/*
 * Deactivates the game object in Start and completes on the first Update, in the same Execute call
 * that started it.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectHide : StepGameObject
    {
        public StepGameObjectHide(GameObject gameObject) : base(gameObject)
        {
        }

        public override void Start()
        {
            gameObject.SetActive(false);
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
