/*
 * Shows one necron type's avatar in the mission panel and, while the pointer is over it, that
 * unit's localized name on a HUD text line. Populate must run first, because hovering does nothing
 * until it has stored the data.
 */
using JetBrains.Annotations;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechMissionDetailNecronItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public EntityDataBase.TYPE type;
        public Image portrait;
        public RectTransform container;

        [SerializeField]
        private HUDTextInfo hudTextInfo;
        EntityControllableDataBase baseData;

        public void Populate([NotNull] EntityControllableDataBase baseData, EntityDataBase.TYPE type)
        {
            this.type = type;
            this.baseData = baseData;

            portrait.sprite = baseData.sprAvatar;
            portrait.material = baseData.matAvatar;
            container.gameObject.SetActive(true);

            // Hides any tooltip left showing when the item is filled.
            if (hudTextInfo != null)
                hudTextInfo.ForceHide();
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (baseData == null)
                return;
            if (hudTextInfo == null)
                return;

            hudTextInfo.SetLine1(I2.Loc.LocalizationManager.GetTranslation(baseData.unitName), Color.white);
            hudTextInfo.ShowLine1();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (hudTextInfo == null)
                return;


            hudTextInfo.ForceHide();
        }
    }
}
