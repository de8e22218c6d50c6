/*
 * Shows one playable unit as a portrait button. Populate binds the unit, creates its life bar once
 * and fills the portrait and life values. Enable, Disable, Refresh, Select and UnSelect each take
 * a unit and act only when it is the bound one, so a caller can send them to every button. A click
 * dispatches the bound unit through InputEvents unless Disable has marked the button.
 */
using DG.Tweening;
using I2.Loc;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Config;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIBtnCharacter : MonoBehaviour, IUIElement, IPointerClickHandler
    {
        private INodePlayable nodePlayable;
        private INodePlayable target;

        public Image portrait;

        public Image imgSelected;

        private bool disable;

        /// <summary>
        /// Life bar created by Initialize as a child of this button; RefreshLife does nothing while
        /// it is null.
        /// </summary>
        private HUDEntityLife hudEntityLife;

        public bool IsSelected { get; private set; }

        public void Populate(INodePlayable nodePlayable)
        {
            this.nodePlayable = nodePlayable;
            Initialize();
            this.portrait.sprite = nodePlayable.GetAvatarNormal();
            this.portrait.material = nodePlayable.GetAvatarMaterial();
            RefreshLife();
        }

        private void RefreshLife()
		{
            if (hudEntityLife == null) return;
            hudEntityLife.Reveal();
		    EntityLife life = null;
		    // A unit that is not destroyable has no life, so the bar is revealed but keeps its
		    // previous values.
		    var woundable = this.nodePlayable as INodeDestroyable;
		    if (woundable != null) life = woundable.GetLife();
		    if (life == null) return;
		    // Health shows its current value against its maximum; the two armour types pass only
		    // their current value.
		    hudEntityLife.SetHealth(life.Get(EntityLife.TYPE.HEALTH), life.GetMax(EntityLife.TYPE.HEALTH), false);
            hudEntityLife.SetArmorEnergetic(life.Get(EntityLife.TYPE.ARMOR_ENERGETIC));
            hudEntityLife.SetArmorPhysical(life.Get(EntityLife.TYPE.ARMOR_PHYSICAL));
        }

        public void Enable(INodePlayable nodePlayable)
        {
            if (nodePlayable == null) return;
            if (nodePlayable != this.nodePlayable) return;
            disable = false;
            // Enable restores both sprite and material, while Disable swaps only the sprite, so a
            // disabled portrait keeps the material set by Populate.
            this.portrait.sprite = this.nodePlayable.GetAvatarNormal();
            this.portrait.material = this.nodePlayable.GetAvatarMaterial();
        }

        public void Disable(INodePlayable nodePlayable)
        {
            if (nodePlayable == null) return;
            if (nodePlayable != this.nodePlayable) return;
            disable = true;
            this.portrait.sprite = this.nodePlayable.GetAvatarDisable();
        }

        public void Refresh(INodePlayable nodePlayable)
        {
            if (nodePlayable == null) return;
            if (nodePlayable != this.nodePlayable) return;
            RefreshLife();
        }

        public void Select(INodePlayable nodePlayable)
        {
            if (nodePlayable != this.nodePlayable) return;
            IsSelected = true;
            imgSelected.color = Color.white;
        }

        public void UnSelect(INodePlayable nodePlayable)
        {
            if (nodePlayable != this.nodePlayable) return;
            IsSelected = false;
            // When unselected, the selection image turns blue instead of being hidden.
            imgSelected.color = new Color(0f, 0.5f, 1f);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // A disabled button swallows the click, so no unit event is dispatched.
            if (disable) return;
            InputEvents.OnBtnNodePlayableClicked.Dispatch(nodePlayable);
        }

        public void Initialize()
        {
	        if (hudEntityLife == null)
	        {
		        hudEntityLife = Instantiate(ZenveVik.AssetLibrary.AssetLibrary.Get<UILibrary>().prefabHudEntityLife, transform);
		        // Places the life bar 2 units below the button's anchor.
		        hudEntityLife.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -2f);
	        }
        }

        public void Hide()
        {
        }
    }
}
