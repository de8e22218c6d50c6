/*
 * Writes the localized app-version line using the fixed string "1.1.3". When no text is assigned,
 * it falls back to a TextMeshProUGUI on the same object, and with neither it does nothing.
 */
using I2.Loc;
using TMPro;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Libraries
{
    public class UIVersionNumber : MonoBehaviour
    {
        [SerializeField]
        private TextMeshProUGUI txtVersion;

        private void Awake()
        {
            if (txtVersion == null)
            {
                txtVersion = GetComponent<TextMeshProUGUI>();
            }
            if (txtVersion != null)
            {
                txtVersion.text = ScriptLocalization.Game.AppVersion.Format("1.1.3");
            }
        }
    }
}
