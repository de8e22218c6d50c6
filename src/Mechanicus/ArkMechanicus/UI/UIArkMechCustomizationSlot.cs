/*
 * Drives one techpriest customization slot that can hold a UIEquipment item. While enabled it
 * listens to the static UIEquipment drag events, so slots that fit a dragged item show a rollover,
 * ask the customization window whether it can be plugged, and fade the rollover by distance. A
 * drop goes to the window's PlugItemToTechpriest, and a right-click unplugs the item. The shared
 * fields uiEquipment, canPlug and isListeningToItem decide which state method applies: open,
 * default (empty) or locked (equipped), shown through the four locker images.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using System.Linq;
using Sirenix.OdinInspector;
using DG.Tweening;

namespace Mechanicus.ArkMechanicus.UI
{
	using JetBrains.Annotations;

	public class UIArkMechCustomizationSlot : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IDropHandler, IPointerClickHandler
	{
		public SLOT slot;

		/// <summary>
		/// Set only while a drag of an item that fits this slot is running; it gates the distance
		/// fade, the augment preview in OnPointerEnter, and OnDrop.
		/// </summary>
		private bool isListeningToItem;

		public Image imgBg;
		public Image imgBgLocked;
		public Image imgPart;
		public Transform itemContainer;

		public Image imgRollover;
		public Sprite sprPartRef;

		public Image imgTop;
		public Image imgRight;
		public Image imgBottom;
		public Image imgLeft;

		private UIEquipment uiEquipment;

		public Image imgLine;

		public GameObject fxPlug;

		private HUDTextInfo hudTextInfoUnplug;

		private Canvas itemContainerCanvas;

		/// <summary>
		/// Duration in seconds of the equip scale tween and the lock tweens.
		/// </summary>
		private float tweenSpeed = 0.032f;
		[SerializeField, DrawWithUnity, FMODUnity.EventRef] private string equipEvent;
		[SerializeField, DrawWithUnity, FMODUnity.EventRef] private string equipWeaponEvent;
		[SerializeField, DrawWithUnity, FMODUnity.EventRef] private string equipObjectEvent;
		[SerializeField, DrawWithUnity, FMODUnity.EventRef] private string openEvent;
		
		public UIEquipment UiEquipment
		{
			get
			{
				return uiEquipment;
			}
		}

		public GameObject prefabCustomizationPlot;
		public Transform containerAugments;

		private void Start()
		{
			// Snaps the lockers to rest without animation; it does nothing if an item was equipped
			// before Start ran.
			SetStateDefault(false);
			fxPlug.SetActive(false);
			
			imgRollover.gameObject.SetActive(false);
			imgPart.sprite = sprPartRef;

			// The tooltip belongs to the customization window and is shared by every slot; each
			// slot's Start initializes it.
			hudTextInfoUnplug = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>().hudTextInfoTechpriestCustomization;
			hudTextInfoUnplug.Initialize();
		}

		private void OnEnable()
		{
			// The drag events are static, so each enabled slot receives every item drag; OnDisable
			// removes the handlers so disabled slots stop reacting.
			UIEquipment.OnBeganDrag += OnBeganDrag;
			UIEquipment.OnDrag += OnUIEquipmentDrag;
			UIEquipment.OnEndDrag += OnUIEquipmentEndDrag;
		}

		private void OnDisable()
		{
			UIEquipment.OnBeganDrag -= OnBeganDrag;
			UIEquipment.OnDrag -= OnUIEquipmentDrag;
			UIEquipment.OnEndDrag -= OnUIEquipmentEndDrag;
		}

		public void Init([CanBeNull]IEquipment customizationEquipment)
		{
			uiEquipment = null;
			HideAugments();

			// Destroy is deferred to the end of the frame, so removing the old children does not
			// disturb this loop over itemContainer.
			foreach (var item in itemContainer)
			{
				Destroy(((Transform) item).gameObject);
			}

			if (customizationEquipment == null)
			{
				UnEquip();
				return;
			}

			// Equip is called with init true, which skips the equip sounds for items placed
			// through Init.
			UIEquipment e = UIEquipment.Create(transform, customizationEquipment, this);

			Equip(e, false, true);
		}

		public void Equip(UIEquipment uiEquipment, bool shake = false, bool init = false)
		{
			if(!init)
			{
				FmodExtensions.SafePlayOneShotAttached(this.gameObject, equipEvent);
				EquipmentBehaviourModelCustomizeTechpriest userEquipment = uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
				if (uiEquipment.instanceBeginDragWeaponEvent != null)
				{
					uiEquipment.instanceBeginDragWeaponEvent.Stop(2f);
				}
				
				if (userEquipment != null)
				{
					// Items whose available slots include WEAPON_RIGHT or HANDS get the weapon
					// sound and other techpriest parts get the object sound; items without that
					// behaviour play only equipEvent.
					if(userEquipment.GetAvailableSlots().Contains(SLOT.WEAPON_RIGHT) || userEquipment.GetAvailableSlots().Contains(SLOT.HANDS))
					{
						FmodExtensions.SafePlayOneShotAttached(this.gameObject, equipWeaponEvent);
					}
					else
					{
						FmodExtensions.SafePlayOneShotAttached(this.gameObject, equipObjectEvent);
					}
				}
			}

			this.uiEquipment = uiEquipment;
			this.uiEquipment.arkMechCustomizationSlot = this;
			
			this.uiEquipment.state = UIEquipment.STATE.PLUGGED;
			// SetParent with false keeps the local values, which are then reset so the item sits
			// centred at unit scale in the container.
			this.uiEquipment.transform.SetParent(itemContainer, false);
			this.uiEquipment.transform.localPosition = Vector3.zero;
			this.uiEquipment.transform.localScale = Vector3.one;

			// Killing tweens first keeps a running scale tween from overriding the reset; the
			// inner container then grows from 1 to DefaultScale over tweenSpeed.
			this.uiEquipment.container.transform.DOKill();
			this.uiEquipment.container.transform.localScale = Vector3.one;
			this.uiEquipment.container.transform.localPosition = Vector3.zero;
			
			this.uiEquipment.container.transform.DOScale(uiEquipment.DefaultScale, tweenSpeed).SetEase(Ease.InOutQuad);

			if (shake)
			{
				UIArkMechWindowCustomization windowCustType = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
				UIArkMechanicus.uiCamera.Shake(windowCustType);
			}

			StartCoroutine(EquipSequence());

			// Augments shown without evaluation are always cyan.
			ShowAugments(uiEquipment, false);
		}

		IEnumerator EquipSequence()
		{
			// Full alpha shows the connection line as active; UnEquip dims it to 0.125.
			imgLine.color = new Color(imgLine.color.r, imgLine.color.g, imgLine.color.b, 1f);

			// fxPlug is switched off here and back on after one frame, so every equip activates it
			// again.
			fxPlug.SetActive(false);

			if (!itemContainerCanvas)
			{
				// A temporary nested Canvas with override sorting draws the item's container above
				// neighbouring UI at order 2; a nested Canvas needs its own GraphicRaycaster to
				// keep receiving pointer events.
				itemContainerCanvas = itemContainer.parent.gameObject.AddComponent<Canvas>();
				itemContainerCanvas.overrideSorting = true;
				itemContainerCanvas.sortingLayerName = "UI";
				itemContainerCanvas.sortingOrder = 2;

				itemContainer.parent.gameObject.AddComponent<GraphicRaycaster>();
			}

			// force opens the lockers without a sound even though uiEquipment is already set.
			SetStateAvailable(true, true);

			yield return 0;
			
			fxPlug.SetActive(true);

			yield return new WaitForSeconds(0.25f);

			// After the plug effect has shown for a quarter second, the lockers close and turn
			// grey.
			SetStateLocked(true);

			yield return new WaitForSeconds(2);

			// The sorting canvas lasts only for this sequence; after two seconds it and its
			// raycaster are destroyed and the item falls back to its parent canvas's ordering.
			if (itemContainerCanvas)
			{
				Destroy(itemContainerCanvas.GetComponent<GraphicRaycaster>());
				Destroy(itemContainerCanvas);
			}
		}
		
		public void UnEquip()
		{
			// uiEquipment is cleared first because SetStateDefault returns early while the slot
			// holds an item.
			this.uiEquipment = null;
			HideAugments();
			
			fxPlug.SetActive(false);
			
			imgLine.color = new Color(imgLine.color.r, imgLine.color.g, imgLine.color.b, 0.125f);
			
			SetStateDefault(true);
		}

		private void MoveLockers(float destination = 0f, bool animate = true, float speed = 0.1f)
		{
			// A positive destination moves each locker toward the centre and a negative one moves
			// it away: MoveLockers(-10) puts top at (0, 10), right at (10, 0), bottom at (0, -10)
			// and left at (-10, 0), and 0 returns all four to rest.
			Vector2 topDestination = new Vector2(0, -destination);
			Vector2 rightDestination = new Vector2(-destination, 0);
			Vector2 bottomDestination = new Vector2(0, destination);
			Vector2 leftDestination = new Vector2(destination, 0);

			// Pending tweens are killed so an earlier open or close cannot finish after this call.
			imgTop.rectTransform.DOKill();
			imgRight.rectTransform.DOKill();
			imgBottom.rectTransform.DOKill();
			imgLeft.rectTransform.DOKill();

			if (animate)
			{
				imgTop.rectTransform.DOLocalMove(topDestination, speed).SetEase(Ease.InOutQuad);
				imgRight.rectTransform.DOLocalMove(rightDestination, speed).SetEase(Ease.InOutQuad);
				imgBottom.rectTransform.DOLocalMove(bottomDestination, speed).SetEase(Ease.InOutQuad);
				imgLeft.rectTransform.DOLocalMove(leftDestination, speed).SetEase(Ease.InOutQuad);
			}
			else
			{
				imgTop.rectTransform.anchoredPosition = topDestination;
				imgRight.rectTransform.anchoredPosition = rightDestination;
				imgBottom.rectTransform.anchoredPosition = bottomDestination;
				imgLeft.rectTransform.anchoredPosition = leftDestination;
			}
		}

		private void SetStateDefault(bool animate = true)
		{
			// The default look applies only to an empty slot; an equipped slot is left as it is.
			if (uiEquipment)
				return;

			MoveLockers(0, animate, 0.1f);

			Color color = Color.white;
			imgTop.color = color;
			imgRight.color = color;
			imgBottom.color = color;
			imgLeft.color = color;
			
			imgBg.gameObject.SetActive(true);
			imgBgLocked.gameObject.SetActive(false);
		}

		private void SetStateLocked(bool animate = true)
		{
			// Only an equipped slot locks: the lockers return to rest and fade to mid grey over
			// tweenSpeed.
			if (!uiEquipment) return;

			MoveLockers(0, animate, tweenSpeed);

			Color lockColor = new Color(0.5f, 0.5f, 0.5f, 1f);
			imgTop.DOColor(lockColor, tweenSpeed).SetEase(Ease.InOutQuad);
			imgRight.DOColor(lockColor, tweenSpeed).SetEase(Ease.InOutQuad);
			imgBottom.DOColor(lockColor, tweenSpeed).SetEase(Ease.InOutQuad);
			imgLeft.DOColor(lockColor, tweenSpeed).SetEase(Ease.InOutQuad);
			
			imgBg.gameObject.SetActive(false);
			imgBgLocked.gameObject.SetActive(true);
		}

		private void SetStateAvailable(bool animate = true, bool force = false)
		{
			// Without force this is a hover preview that plays openEvent and stops if the slot is
			// occupied; EquipSequence passes force to open an equipped slot silently.
			if (!force)
			{
				FmodExtensions.SafePlayOneShotAttached(this.gameObject, openEvent);
				
				if (uiEquipment)
					return;
			}

			MoveLockers(-10, animate);

		}

		private void ShowAugments(UIEquipment uiEquipment, bool evaluate)
		{
			// Expects the item to carry an EquipmentBehaviourModelCustomizeTechpriest; the icon
			// count is its plug cost, so a cost of 3 makes three icons.
			int amount = uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().GetPlugCost();

			if (amount == 0)
			{
				return;
			}

			containerAugments.gameObject.SetActive(true);

			// The old icons are only destroyed at the end of the frame, after the new ones are
			// added, so both sets are children for a moment.
			foreach (Transform augment in containerAugments)
				Destroy(augment.gameObject);

			for (int i = 0; i < amount; i++)
			{
				GameObject go = Instantiate(prefabCustomizationPlot, containerAugments);
				// Icons are cyan unless evaluation is requested and the last OnBeganDrag found the
				// item cannot be plugged, in which case they are red.
				go.transform.GetChild(0).GetComponent<Image>().color = (!evaluate || canPlug) ? Color.cyan : Color.red;
			}
		}

		private void HideAugments()
		{
			containerAugments.gameObject.SetActive(false);
		}

		private void OnBeganDrag(UIEquipment uiEquipment)
		{
			if(UIArkMechanicus.IsLocked)
			{
				return;
			}

			// Slots of another type ignore the drag entirely, so only matching slots light up.
			if(uiEquipment.IsForSlot(slot) == false)
				return;
			
			isListeningToItem = true;
			
			imgRollover.gameObject.SetActive(true);

			//Logic to look if this slot can handle the customization of the item
			UIArkMechWindowCustomization windowCustType = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
			// canPlug is computed once per drag and reused by OnPointerEnter and ShowAugments
			// until the next drag begins.
			canPlug = windowCustType.CanPlug(uiEquipment, this, true);

			if(!canPlug)
			{
				// Only the hue is set here; OnUIEquipmentDrag sets the alpha from the distance.
				imgRollover.color = new Color(1f, 0, 0, imgRollover.color.a);
			}
			else
			{
				imgRollover.color = new Color(0, 1f, 1f, imgRollover.color.a);
			}
		}

		private void OnUIEquipmentDrag(UIEquipment equipment)
		{
			if(UIArkMechanicus.IsLocked)
			{
				return;
			}

			if(isListeningToItem == false)
				return;

			Vector2 pos1 = new Vector2(this.transform.position.x, this.transform.position.y);
			Vector2 pos2 = new Vector2(equipment.transform.position.x, equipment.transform.position.y);
			// Alpha fades with distance in world units: 0 gives 0.9, 10 gives 0.5, and 20 or more
			// gives 0.1.
			float v = Mathf.Clamp01(Vector2.Distance(pos1, pos2) / 20f);
		
			imgRollover.color = new Color(imgRollover.color.r, imgRollover.color.g, imgRollover.color.b, Mathf.Lerp(0.9f, 0.1f, v));
		}

		private void OnUIEquipmentEndDrag(UIEquipment equipment)
		{
			// Not gated by IsLocked, so every slot clears its drag highlight whenever any drag
			// ends.
			isListeningToItem = false;
			imgRollover.gameObject.SetActive(false);
		
			SetStateDefault(true);
		}

		public void OnPointerEnter(PointerEventData eventData)
		{
			if(UIArkMechanicus.IsLocked)
			{
				return;
			}


			if(!eventData.dragging)
			{
				imgRollover.gameObject.SetActive(true);
				// Lerp with t of 1 gives alpha 0.1, the faintest rollover.
				imgRollover.color = new Color(0f, 1f, 1f, Mathf.Lerp(0.9f, 0.1f, 1f));
			}

			// An occupied slot never reaches the drop preview below; when nothing is being dragged
			// and its item has a plug cost, it shows the unplug hint 150 units below the slot.
			if(uiEquipment)
			{
				int amount = uiEquipment.iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().GetPlugCost();

				if (amount == 0)
				{
					return;
				}

				if (eventData.dragging)
				{
					return;
				}

				hudTextInfoUnplug.transform.localPosition = transform.localPosition - new Vector3(0, 150f, 0f);
				hudTextInfoUnplug.SetLinePhysical("Unplug", Color.cyan);
				hudTextInfoUnplug.ShowLineDamagePhysical(-1);
				return;
			}

			// The augment preview runs only for an empty slot while a fitting item is dragged over
			// it.
			if (!eventData.dragging || isListeningToItem == false)
				return;

			UIEquipment draggedEquipment = eventData.pointerDrag.GetComponent<UIEquipment>();

			if (draggedEquipment == null)
				return;

			ShowAugments(draggedEquipment, true);

			// The lockers open only when the window allowed the plug; a red preview keeps them
			// closed.
			if (!canPlug) return;

			SetStateAvailable(true);
		}

		/// <summary>
		/// Written by OnBeganDrag and read by ShowAugments and OnPointerEnter; it keeps the last
		/// drag's answer until a new drag begins.
		/// </summary>
		private bool canPlug;

		public void OnPointerExit(PointerEventData eventData)
		{
			if(UIArkMechanicus.IsLocked)
			{
				return;
			}

			if(!eventData.dragging)
			{
				imgRollover.gameObject.SetActive(false);
			}

			// Equipped slots keep their augment icons visible after the pointer leaves.
			if (uiEquipment == null)
				HideAugments();

			hudTextInfoUnplug.ForceHide();
		
			// Snaps an empty slot's lockers back and does nothing for an equipped one.
			SetStateDefault(false);
		}

		public void OnDrop(PointerEventData eventData)
		{
			if(UIArkMechanicus.IsLocked)
			{
				return;
			}

			// Drops from items that don't fit this slot are ignored; the window decides whether
			// the plug happens.
			if (!isListeningToItem)
				return;

			UIArkMechWindowCustomization windowCustType = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
			windowCustType.PlugItemToTechpriest(eventData.pointerDrag.GetComponent<UIEquipment>(), this);
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Right)
				return;

			// GetComponentInChildren searches this object and its active children, so it finds the
			// item placed under itemContainer.
			UIEquipment ue = GetComponentInChildren<UIEquipment>();
		
			if (ue != null)
			{
				ue.Unplug();
			}
		}
	}
}
