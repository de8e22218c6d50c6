/*
 * Fills one storage section: it sets the title text and colour, the background and icon sprites,
 * and then replaces the list with one UIBlueprint per blueprint, made from UILibrary's prBlueprint
 * prefab. When a blueprint starts to be dragged, the drag is handed to that blueprint's equipment
 * UI, so the object the user actually drags is the equipment.
 */
#region
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data;
using Mechanicus.Data.Customizations;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechCustomizationStorageCategory : MonoBehaviour
    {
        [SerializeField]
        private TextMeshProUGUI textSectionName;
        [SerializeField]
        private  Image imageSection, imageBG;
        [SerializeField]
        private UIPrefabContainer blueprintsContainer;

        public void Initialize(string categoryName, Color categoryColor, Sprite sprBG, Sprite sprIcon, List<Blueprint> blueprints)
        {
            textSectionName.text = categoryName;
            textSectionName.color = categoryColor;
            imageBG.sprite = sprBG;
            imageSection.sprite = sprIcon;
            
            // Clears the list so a second Initialize replaces the items instead of adding to them.
            blueprintsContainer.Clear();
            foreach (var blueprint in blueprints)
            {
                var uiBlueprint = Object.Instantiate(AssetLibrary.Get<UILibrary>().prBlueprint);
                blueprintsContainer.Push(uiBlueprint.transform);
                // Set before Initialize, so the blueprint is already forced unlocked when it
                // builds itself.
                uiBlueprint.forceUnlock = true;
                uiBlueprint.Initialize(blueprint);
                uiBlueprint.onBeginDrag = OnBeginDragBlueprint;
            }
        }

        /// <summary>
        /// Setting eventData.pointerDrag makes the EventSystem send the rest of this drag to the
        /// equipment object. OnBeginDrag is called by hand because the begin event has already been
        /// delivered to the blueprint.
        /// </summary>
        private void OnBeginDragBlueprint(UIBlueprint uiBlueprint, PointerEventData eventData)
        {
            var ui = uiBlueprint.GetEquipment();
            eventData.pointerDrag = ui.gameObject;
            ui.OnBeginDrag();
        }
    }
}
