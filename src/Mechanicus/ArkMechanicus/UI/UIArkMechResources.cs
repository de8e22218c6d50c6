/*
 * Shows the owned resource data amount through a cost handler. While enabled, it keeps the amount
 * current by listening to ArkMechanicusConfig's change event. Initialize and Show both push the
 * current owned amount directly, which covers changes made while the object was disabled and
 * unsubscribed.
 */
using ZenveVik.Interfaces.Triggers;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechResources : MonoBehaviour, IInitializable
    {
        public UIArkMechCostHandler costHandler;

        void Start()
        {
            // Hidden until Initialize or Show activates it.
            gameObject.SetActive(false);
        }

        private void OnEnable()
        {
            ArkMechanicusConfig.OnResourceDataValueChanged += OnResourceDataValueChanged;
        }

        private void OnDisable()
        {
            ArkMechanicusConfig.OnResourceDataValueChanged -= OnResourceDataValueChanged;
        }

        private void OnResourceDataValueChanged(int value)
        {
            costHandler.Initialize(value, true, true);
        }

        public void Initialize()
        {
            gameObject.SetActive(SaveManager.Get().dataArk.story.IsBackFromTutorialEnded());
            OnResourceDataValueChanged(ArkMechanicusConfig.ResourceDataOwned);
        }

        public void Show()
        {
            gameObject.SetActive(true);
            OnResourceDataValueChanged(ArkMechanicusConfig.ResourceDataOwned);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
