/*
 * Timeline step that switches the noosphere effects off instantly. It kills the three noosphere
 * tweens by ID, then sets the default post-process weight to 1, the noosphere weight to 0 and
 * Nooslider to 0.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using DG.Tweening.Plugins.Options;
using Mechanicus.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepNoosphereDisable : Step
    {
        public StepNoosphereDisable() { }

        public override void Start()
        {
            // Tweens are killed before the values are written, so no running fade overwrites them
            // on its next update.
            DOTween.Kill(TweenConfig.ID.TWEEN_ADJUST_COLOR);
            DOTween.Kill(TweenConfig.ID.TWEEN_DEFAULT_POST_PROCESS_WEIGHT);
            DOTween.Kill(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);

            AssetLibrary.Get<PostProcessLibrary>().defaultPostProcess.weight = 1f;
            AssetLibrary.Get<PostProcessLibrary>().noospherePostProcess.weight = 0f;

            Shader.SetGlobalFloat("Nooslider", 0f);
        }

        public override bool Update(float deltaTime) => true;

        public override void End() { }
    }
}
