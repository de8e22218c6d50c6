/*
 * Shows a live render of one entity in a RawImage and lets the player pick it. Awake clones the
 * previewer prefab into the scene, binds its camera texture and fits the UVs. SetEntityData
 * reactivates the clone, gives it the entity and passes the entity to every child
 * IUIArkMechEntityData. Hide deactivates the clone and OnDestroy destroys it. The pointer handlers
 * play sounds only when selectable, and a click raises OnSelect with the last entity that was set.
 */
using DG.Tweening;
using Mechanicus.ArkMechanicus.Entities;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Sirenix.OdinInspector;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeployEntityPreview : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
    {
        public ArkMechEntityPreviewer previewer;
        public RawImage previewDrawer;

        public bool selectable = false;
        [ShowIf("selectable", true)]
        public Image rollOverImage;

        [ShowIf("selectable", true)]
        [SerializeField]
        [DrawWithUnity]
        [FMODUnity.EventRef]
        private string clickEvent;

        [ShowIf("selectable", true)]
        [SerializeField]
        [DrawWithUnity]
        [FMODUnity.EventRef]
        private string enterEvent;

        public EntityData selectedEntity { get; private set; }

        public event Action<EntityData> OnSelect;

        private void Awake()
        {
            // The field is overwritten with the scene copy, so later code, OnDestroy included,
            // works on the copy and never on the prefab.
            this.previewer = GameObject.Instantiate<ArkMechEntityPreviewer>(this.previewer);
            this.previewDrawer.texture = this.previewer.previewCamera.activeTexture;
            SetUVS();
        }

        private void OnDestroy()
        {
            if (this.previewer != null)
            {
                GameObject.Destroy(this.previewer.gameObject);
            }
        }

        public void Hide()
        {
            if (this.previewer != null)
            {
                this.previewer.gameObject.SetActive(false);
            }
        }

        private void OnRectTransformDimensionsChange()
        {
            SetUVS();
        }

        private void SetUVS()
        {
            Rect r = this.previewDrawer.rectTransform.rect;
            Rect uv = new Rect();
            // The horizontal UV span equals width divided by height, centered. A 100 by 200 drawer
            // gives extra 0.5, position (0.25, 0) and size (0.5, 1), so only the middle half of
            // the texture's width is drawn.
            float extra = 1 - r.width / r.height;
            uv.position = new Vector2(extra / 2, 0);
            uv.size = new Vector2(1 - extra, 1);
            this.previewDrawer.uvRect = uv;
        }

        public void SetEntityData(EntityData entity)
        {
            this.previewer.gameObject.SetActive(true);
            // Texture and UVs are refreshed on every call, before the duplicate check, so they
            // stay current even when the entity is unchanged.
            this.previewDrawer.texture = this.previewer.previewCamera.activeTexture;
            SetUVS();

            Debug.Log("Updating preview");

            // The comparison is by reference, so passing the same entity skips resetting the
            // previewer and repopulating the children.
            if (this.selectedEntity == entity) return;

            Debug.Log("Setting preview");

            this.previewer.SetEntity(entity);
            foreach(IUIArkMechEntityData data in GetComponentsInChildren<IUIArkMechEntityData>())
            {
                data.Populate(entity);
            }
            this.selectedEntity = entity;
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if(selectable)
                FmodExtensions.SafePlayOneShotAttached(gameObject, enterEvent);

            if (rollOverImage != null)
            {
                this.rollOverImage.DOColor(new Color(1f, 1f, 1f, 0f), 0.15f);
                this.transform.DOScale(Vector3.one * 1.03f, 0.15f);
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (rollOverImage != null)
            {
                this.rollOverImage.DOColor(new Color(1f, 1f, 1f, 0f), 0.15f);
                this.transform.DOScale(Vector3.one, 0.15f);
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (selectable)
                FmodExtensions.SafePlayOneShotAttached(gameObject, clickEvent);

            // selectedEntity is null until SetEntityData has run, so listeners can receive null.
            OnSelect?.Invoke(selectedEntity);
        }
    }
}
