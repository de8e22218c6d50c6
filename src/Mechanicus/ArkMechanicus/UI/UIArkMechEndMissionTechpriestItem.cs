/*
 * Builds one tech-priest card for the end-of-mission screen. Populate fills the life bar, the
 * portrait and the blackstone penalty while keeping the card hidden, and Show later slides the
 * card in. Initialize creates the life bar HUD lazily, and Populate calls it first.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using static Mechanicus.Data.Missions.Deployment;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechEndMissionTechpriestItem : MonoBehaviour, IUIElement
	{
		public void Populate(TechpriestData techpriestData, TechpriestDataResult result)
		{
			Initialize();

			var atts = techpriestData.attributes;
			hudEntityLife.Reveal();
			hudEntityLife.SetHealth(result.currentLife, (int)atts.GetValue<AttributeHPMax>(), false);
			hudEntityLife.Show();

			// A dead result swaps in the disabled avatar and border, and the portrait material is
			// left as it was.
			if (!result.dead)
			{
				this.portrait.sprite = techpriestData.GetInfo().avatarEnabled;
				portrait.material = techpriestData.GetInfo().matAvatar;
			}
			else
			{
				DeadEffect(techpriestData);
			}
			// The penalty is computed from the maximum HP attribute and the life left.
			costHandler.Initialize(GameplayConfig.GetTechpriestLifeBlackstoneMalus((int)atts.GetValue<AttributeHPMax>(), result.currentLife), true, true, false, true, "event:/UI/UI_MissionRewards/M_UI_MissionR_Blackstone_Increment");
			this.container.gameObject.SetActive(false);
		}

		public void Show()
		{
			container.gameObject.SetActive(true);
			gameObject.SafePlayOneShotAttached("event:/UI/UI_MissionRewards/M_UI_MissionR_Apparition_Portrait");
			// The card starts 50 units to the right of its rest position and eases back over one
			// second; killing older tweens first stops a repeated Show from fighting a slide that
			// is still running.
			container.anchoredPosition = new Vector2(50f, 0f);
			this.container.DOKill();
			this.container.DOAnchorPos(Vector2.zero, 1f);
		}

		private void DeadEffect(TechpriestData techpriest)
		{
			this.portrait.sprite = techpriest.GetInfo().avatarDisabled;
			this.border.sprite = this.disabledBorder;
		}

		public void Initialize()
		{
			// The bar is created only once, parented under the container 100 units below its
			// anchor, so later Populate calls reuse it and it hides and shows with the card.
			if (this.hudEntityLife == null)
			{
				this.hudEntityLife = Object.Instantiate(AssetLibrary.Get<UILibrary>().prefabHudEntityLife, this.container.transform);
				hudEntityLife.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -100f);
			}
		}

		public void Hide()
		{
		}

		public Sprite disabledBorder;
		public Image portrait;
		public Image border;

		public RectTransform container;
		private HUDEntityLife hudEntityLife;
		public UIArkMechCostHandler costHandler;
	}
}
