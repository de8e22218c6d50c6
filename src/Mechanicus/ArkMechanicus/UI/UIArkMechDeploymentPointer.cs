/*
 * Marker for one saved deployment on the campaign gauge. Hovering enlarges its icon by 10% and
 * asks the mission window's campaign panel to show the deployment preview at the cursor. Leaving
 * restores the scale and hides the preview.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeploymentPointer : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField] private Image iconImage;

        private Deployment deployment;

        /// <summary>
        /// The stored deployment is what the hover handler passes to the preview.
        /// </summary>
        public void Populate(Deployment deployment)
        {
            this.deployment = deployment;
        }

        void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
        {
            iconImage.transform.localScale = Vector3.one * 1.1f;
            var window = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
            window.campaignWindow.ShowDeployment(deployment, eventData.position);
        }

        void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
        {
            iconImage.transform.localScale = Vector3.one;
            var window = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
            window.campaignWindow.HideDeployment();
        }

    }
}
