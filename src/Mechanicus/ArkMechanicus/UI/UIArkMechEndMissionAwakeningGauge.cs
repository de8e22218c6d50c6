/*
 * Draws the awakening percentage as a bar that is 236 units wide at 100 and 36 units high, and
 * shows one of two labels: one for values up to 50 and one for values above 50. Populate sets the
 * state at once, and the Fill coroutine then raises it one percent per half-second step. Populate
 * must run first so that currentValue holds the starting value.
 */
using System.Collections;
using ZenveVik.Interfaces.Triggers;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechEndMissionAwakeningGauge : MonoBehaviour, IInitializable
	{
		private void Start()
		{
		}

		public void Populate(int value)
		{
			this.currentValue = value;
			this.txtCountdownInfFifty.text = value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
			this.txtCountdownSupFifty.text = value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
			this.txtCountdownInfFifty.gameObject.SetActive(value <= 50f);
			this.txtCountdownSupFifty.gameObject.SetActive(value > 50f);
			this.gauge.rectTransform.sizeDelta = new Vector2(value * 0.01f * 236f, 36f);
		}

		public IEnumerator Fill(int value)
		{
			for (var i = 1; i <= value; i++)
			{
				this.gameObject.SafePlayOneShotAttached("event:/UI/UI_MissionRewards/M_UI_MissionR_Awakening_Circle");
				// Starting from 40, Fill(3) tweens the width to 41, 42 and 43 percent in turn,
				// which takes about 1.5 seconds in all.
				yield return this.gauge.rectTransform.DOSizeDelta(new Vector2((this.currentValue + 1) * 0.01f * 236f, 36f), 0.5f).SetEase(Ease.OutSine).WaitForCompletion();
				this.Populate(this.currentValue + 1);
			}
			yield break;
		}

		public void Initialize()
		{
		}

		public void Show()
		{
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public TextMeshProUGUI txtCountdownSupFifty;
		public TextMeshProUGUI txtCountdownInfFifty;
		public Image gauge;

		private int currentValue = 0;
	}
}
