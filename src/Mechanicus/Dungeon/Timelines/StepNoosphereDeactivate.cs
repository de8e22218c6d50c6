/*
 * Timeline step that reverses the noosphere look over 0.4 seconds. Nooslider tweens to 0, the
 * UINoosphereParticles object is turned off at once, and post-processing weights fade back to
 * default 1 and noosphere 0. It completes on its first Update while the tweens keep running.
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
    public class StepNoosphereDeactivate : Step
    {
        public StepNoosphereDeactivate() { }

        public override void Start()
        {
            float duration = 0.4f;

            //shader
            DOTween.Kill(TweenConfig.ID.TWEEN_ADJUST_COLOR);
            // Killing by ID first stops an activate tween still in flight, which would otherwise
            // keep driving Nooslider toward 1 while this one pulls it to 0.
            DOTween.To(getter: () => Shader.GetGlobalFloat("Nooslider"), setter: x => Shader.SetGlobalFloat("Nooslider", x), 0f, duration: duration).SetId(TweenConfig.ID.TWEEN_ADJUST_COLOR);

            //particles

            BattleManager.engine3D.containerCamera.GetComponentInChildren<UINoosphereParticles>(true).gameObject.SetActive(false);

            // post-processing fade
            DOTween.Kill(TweenConfig.ID.TWEEN_DEFAULT_POST_PROCESS_WEIGHT);
            // The default and noosphere weights move in opposite directions over the same
            // duration, so at the midpoint both sit at 0.5.
            DOTween.To(getter: () => AssetLibrary.Get<PostProcessLibrary>().defaultPostProcess.weight, setter: x => AssetLibrary.Get<PostProcessLibrary>().defaultPostProcess.weight = x, 1f, duration: duration).SetId(TweenConfig.ID.TWEEN_DEFAULT_POST_PROCESS_WEIGHT);

            DOTween.Kill(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);
            DOTween.To(getter: () => AssetLibrary.Get<PostProcessLibrary>().noospherePostProcess.weight, setter: x => AssetLibrary.Get<PostProcessLibrary>().noospherePostProcess.weight = x, 0f, duration: duration).SetId(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);
        }

        public override bool Update(float deltaTime) => true;

        public override void End() { }
    }
}
