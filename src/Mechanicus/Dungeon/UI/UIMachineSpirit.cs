/*
 * Two machine spirit overlays. One is a background that plays an FMOD one-shot attached to itself
 * on every Show. The other is a panel that writes localized effect lines into a TextMeshPro text.
 * Both hide themselves on Initialize.
 */
using UnityEngine;
using TMPro;

namespace Mechanicus.Dungeon.UI
{
    public class UIBgMachineSpirit : MonoBehaviour
        , IUIElement
    {
        public void Initialize()
        {
            Hide();
        }

        public void Show()
        {
            // The sound plays before activation and on each call, even when the object is already
            // visible.
            FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/UI/UI_FIGHT/M_UI_fight_MachineSpirit_Avertissement");
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }

    public class UIMachineSpirit : MonoBehaviour
        , IUIElement
    {
        [SerializeField]
        private TextMeshProUGUI txtDescription;
        
        public void Initialize()
        {
            Hide();
        }

        public void Show(bool onlyCritical)
        {
            gameObject.SetActive(true);

            string machineSpirit = "";
            // Critical-only builds one line and the other case builds three. Each number is passed
            // as a format argument to its localized string, and every line ends in a newline.
            if(onlyCritical == true)
            {
                machineSpirit = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.MachineSpiritCritical, 100) + "\n";
            }
            else
            {
                machineSpirit = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.MachineSpiritCancel, 20) + "\n";
                machineSpirit += I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.MachineSpiritMinDamage, 40) + "\n";
                machineSpirit += I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.MachineSpiritCritical, 40) + "\n";
            }
            txtDescription.text = machineSpirit;
		}

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
