/*
 * On Initialize, its visibility follows the saved story check IsBackFromTutorialEnded; Show and
 * Hide then toggle it directly.
 */
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechTechpriestMission : MonoBehaviour, IInitializable
    {
        public void Initialize()
        {
            gameObject.SetActive(SaveManager.Get().dataArk.story.IsBackFromTutorialEnded());
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }
        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
