/*
 * Timeline step that plays the FMOD event at the stored path once, attached to the main camera's
 * GameObject, and completes on its first Update.
 */
using UnityEngine;
using UnityEngine.Rendering;
using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventPlayOneShot : StepItem<string>
    {
        public StepFmodEventPlayOneShot(string path, float fadeDuration = 0f) : base(path)
        {
        }
        
        /// <summary>
        /// Camera.main is looked up when Start runs, so a main camera must exist at that moment.
        /// </summary>
        public override void Start() => FmodExtensions.SafePlayOneShotAttached(Camera.main.gameObject, item);

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
