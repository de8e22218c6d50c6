/*
 * Sets the antialiasing of a PostProcessLayer on the same object from the Antialiasing setting, in
 * Awake and again whenever settings are applied. Nothing is subscribed when the layer is missing.
 */
using Mechanicus.Config;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace Mechanicus.Game
{
    [ScriptExecution(-100)]
    public class GameSettingsPostProcessLayer : MonoBehaviour
    {
        private PostProcessLayer postProcessLayer;

        void Awake()
        {
            postProcessLayer = GetComponent<PostProcessLayer>();
            if (postProcessLayer == null) return;

            GameConfigSettings.OnSettingsApplied += OnSettingsApplied;
            OnSettingsApplied();
        }


        void OnDestroy()
        {
            GameConfigSettings.OnSettingsApplied -= OnSettingsApplied;
        }

        void OnSettingsApplied()
        {
            // The setting chooses between only two modes: true gives temporal antialiasing and
            // false gives none, so other modes set in the inspector are overwritten.
            if (GameConfigSettings.Antialiasing) postProcessLayer.antialiasingMode = PostProcessLayer.Antialiasing.TemporalAntialiasing;
            else postProcessLayer.antialiasingMode                                 = PostProcessLayer.Antialiasing.None;
        }
    }
}
