/*
 * Switches an HBAO_Integrated component on the same object on or off from the AmbiantOcclusion
 * setting. It applies the setting in Awake and again each time settings are applied, and
 * unsubscribes when destroyed.
 */
using Mechanicus.Config;
using UnityEngine;

namespace Mechanicus.Game
{
    [ScriptExecution(-100)]
    public class GameSettingsHBAO_Integrated : MonoBehaviour
    {
        private HBAO_Integrated hbao;

        void Awake()
        {
            hbao = GetComponent<HBAO_Integrated>();
            // Without the component the script never subscribes; the unsubscribe in OnDestroy then
            // does nothing, because removing an absent handler is a no-op.
            if (hbao == null) return;

            GameConfigSettings.OnSettingsApplied += OnSettingsApplied;
            OnSettingsApplied();
        }


        void OnDestroy()
        {
            GameConfigSettings.OnSettingsApplied -= OnSettingsApplied;
        }

        void OnSettingsApplied()
        {
            hbao.enabled = GameConfigSettings.AmbiantOcclusion;
        }
    }
}
