/*
 * Builds one troop card for the end-of-mission screen. Populate fills a lazily created life bar
 * with the current health and with the base data's maximum health and armor. It also sets the
 * blackstone bonus and leaves the card hidden until Show slides it in.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using DG.Tweening;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Config;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechEndMissionTroopItem : MonoBehaviour, IUIElement
	{
		public void Populate(EntityData entityData, int lifeCurrent)
		{
			this.Initialize();
			this.lifeCurrent = lifeCurrent;
			var data = entityData.baseData;
			this.portrait.sprite = data.sprAvatar;
			portrait.material = data.matAvatar;
			hudEntityLife.Reveal();
			// The bar's maximum comes from the base data's raw maximum health, not from a modified
			// value.
			hudEntityLife.SetHealth(lifeCurrent, entityData.baseData.life.GetRawMax(EntityLife.TYPE.HEALTH), false);
			hudEntityLife.SetArmorPhysical(entityData.baseData.life.GetRawMax(EntityLife.TYPE.ARMOR_PHYSICAL));
			hudEntityLife.SetArmorEnergetic(entityData.baseData.life.GetRawMax(EntityLife.TYPE.ARMOR_ENERGETIC));
			hudEntityLife.Show();
			this.container.gameObject.SetActive(false);
			// The bonus depends on the life left, the maximum health and the unit's deployment
			// cost.
			costHandler.Initialize(GameplayConfig.GetTroopLifeBlackstoneBonus(lifeCurrent, entityData.baseData.life.GetRawMax(EntityLife.TYPE.HEALTH), entityData.baseData.GetMissionDeploymentCost()), false, true, false, true, "event:/UI/UI_MissionRewards/M_UI_MissionR_Blackstone_Increment");
		}

		public void Show()
		{
			container.gameObject.SetActive(true);
			gameObject.SafePlayOneShotAttached("event:/UI/UI_MissionRewards/M_UI_MissionR_Apparition_Portrait");
			// The card slides in from 50 units to the right over one second, and older tweens are
			// killed first so a repeated Show restarts cleanly.
			this.container.anchoredPosition = new Vector2(50f, 0f);
			this.container.DOKill();
			this.container.DOAnchorPos(Vector2.zero, 1f);
		}

		public void Initialize()
		{
			// Only the first call creates the bar, so later Populate calls on the same card reuse
			// it.
			if (this.hudEntityLife == null)
			{
				this.hudEntityLife = Object.Instantiate(AssetLibrary.Get<UILibrary>().prefabHudEntityLife, this.container.transform);
				hudEntityLife.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -100f);
			}
		}

		public void Hide()
		{
		}

		public Image portrait;
		private HUDEntityLife hudEntityLife;
		[SerializeField]
		public RectTransform container;
		private int lifeCurrent;
		public UIArkMechCostHandler costHandler;
	}
}
