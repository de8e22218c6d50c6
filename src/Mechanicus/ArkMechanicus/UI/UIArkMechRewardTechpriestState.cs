/*
 * Shows a techpriest's state: assigning Techpriest fills the name, health, armor and portrait,
 * then starts an animated experience bar that OnDestroy stops.
 */
using System.Collections;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class UIArkMechRewardTechpriestState : MonoBehaviour
	{
		public Text name;

		public HUDEntityLife life;

		public Image portrait;

		public Image xp;

		public Text xpText;

		public Text lvlText;

		[HideInInspector]
		public RectTransform rectTransform;

		private TechpriestData linkedData;

		private Coroutine xpEffect;

		public TechpriestData Techpriest
		{
			get
			{
				return linkedData;
			}
			set
			{
				linkedData = value;
				Setup();
			}
		}

		private void Awake()
		{
			rectTransform = GetComponent<RectTransform>();
		}

		private void OnDestroy()
		{
			if (xpEffect != null)
			{
				StopCoroutine(xpEffect);
			}
		}

		private void Setup()
		{
			name.text = linkedData.GetName();
			AttributeModifierContainer attributes = linkedData.GetAttributes();
			life.SetHealth(linkedData.GetLife(), (int)attributes.GetValue<AttributeHPMax>());
			life.SetArmorEnergetic((int)attributes.GetValue<AttributeArmorEnergeticMax>());
			life.SetArmorPhysical((int)attributes.GetValue<AttributeArmorPhysicalMax>());
			// At zero or less life the disabled avatar is shown and the material is left
			// unchanged.
			if (linkedData.GetLife() <= 0)
			{
				portrait.sprite = linkedData.GetInfo().avatarDisabled;
			}
			else
			{
				portrait.sprite = linkedData.GetInfo().avatarEnabled;
				portrait.material = linkedData.GetInfo().matAvatar;
			}
			// Start is 0–499 and gain 150–249, since Range's int maximum is exclusive; with start
			// 300 and gain 200 the bar fills from 0.3 to 0.5 over 201 steps.
			int xpStart = UnityEngine.Random.Range(0, 500);
			int xpGain = UnityEngine.Random.Range(150, 250);
			xp.fillAmount = (float)xpStart / 1000f;
			xpText.text = xpStart.ToString();
			lvlText.text = linkedData.level.ToString();
			xpEffect = StartCoroutine(XPEffect(xpStart, xpStart + xpGain));
		}

		private IEnumerator XPEffect(int start, int end)
		{
			int i = start;
			while (i <= end)
			{
				xp.fillAmount = (float)i / 1000f;
				xpText.text = i.ToString();
				// Each step waits at least 0.01 seconds, so the 201 steps above take roughly two
				// seconds or longer, depending on frame rate.
				yield return new WaitForSeconds(0.01f);
				i++;
			}
		}
	}
}
