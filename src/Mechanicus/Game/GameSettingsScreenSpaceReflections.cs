/*
 * Switches a ScreenSpaceReflections component and a GBufferUtils component on the same object
 * together from the Reflections setting, in Awake and whenever settings are applied.
 */
using Ist;
using Mechanicus.Config;
using UnityEngine;

namespace Mechanicus.Game
{
    [ScriptExecution(-100)]
    public class GameSettingsScreenSpaceReflections : MonoBehaviour
    {
        private ScreenSpaceReflections reflections;
        private GBufferUtils           gBufferUtils;

        void Awake()
        {
            reflections  = GetComponent<ScreenSpaceReflections>();
            gBufferUtils = GetComponent<GBufferUtils>();
            // Both components must be present; if either one is missing, the script never
            // subscribes and neither component is changed.
            if (reflections == null || gBufferUtils == null) return;

            GameConfigSettings.OnSettingsApplied += OnSettingsApplied;
            OnSettingsApplied();
        }

        void OnDestroy()
        {
            GameConfigSettings.OnSettingsApplied -= OnSettingsApplied;
        }

        void OnSettingsApplied()
        {
            // Both components follow the same flag, so this code always leaves them both on or
            // both off.
            reflections.enabled  = GameConfigSettings.Reflections;
            gBufferUtils.enabled = GameConfigSettings.Reflections;
        }
    }
}
