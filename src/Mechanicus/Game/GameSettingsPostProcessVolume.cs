/*
 * Switches four effects in the profile of a PostProcessVolume on the same object: ambient
 * occlusion, bloom, motion blur and reflections, each driven by its own setting. The values are
 * applied in Awake and again whenever settings are applied.
 */
using Mechanicus.Config;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace Mechanicus.Game
{
    [ScriptExecution(-100)]
    public class GameSettingsPostProcessVolume : MonoBehaviour
    {
        private PostProcessVolume postProcessVolume;

        void Awake()
        {
            postProcessVolume = GetComponent<PostProcessVolume>();
            if (postProcessVolume == null) return;

            GameConfigSettings.OnSettingsApplied += OnSettingsApplied;
            OnSettingsApplied();
        }

        void OnDestroy()
        {
            GameConfigSettings.OnSettingsApplied -= OnSettingsApplied;
        }

        void OnSettingsApplied()
        {
            // Reading profile gives this volume its own instance of the shared profile. GetSetting
            // returns null for an effect the profile lacks, so for a profile with only Bloom, only
            // bloom is changed.
            var ao = postProcessVolume.profile.GetSetting<AmbientOcclusion>();
            if (ao != null) ao.enabled.value = GameConfigSettings.AmbiantOcclusion;

            var bloom = postProcessVolume.profile.GetSetting<Bloom>();
            if (bloom != null) bloom.enabled.value = GameConfigSettings.Bloom;

            var motionBlur = postProcessVolume.profile.GetSetting<MotionBlur>();
            if (motionBlur != null) motionBlur.enabled.value = GameConfigSettings.MotionBlur;

            var reflections = postProcessVolume.profile.GetSetting<ScreenSpaceReflections>();
            if (reflections != null) reflections.enabled.value = GameConfigSettings.Reflections;
        }
    }
}
