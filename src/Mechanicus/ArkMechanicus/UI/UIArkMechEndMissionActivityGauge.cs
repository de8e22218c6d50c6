/*
 * Drives the end-of-mission alarm gauge: Populate shows the fill and alarm level at once, and the
 * Unfill coroutine drains the bar once per level while counting the label down.
 */
using System.Collections;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Level;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechEndMissionActivityGauge : MonoBehaviour
	{
		public void Populate(DungeonAwakeGauge awakeGauge)
		{
			gaugeImage.fillAmount = awakeGauge.GetNormalizedAwakeValue();
			awakeLevel.text = ((int)awakeGauge.GetCurrentAlarmLevel()).ToString();
		}

		public IEnumerator Unfill(DungeonAwakeGauge awakeGauge)
		{
			// At alarm level 3 the bar drains three times, refilling to full before the second and
			// third, and the label reads 2, 1, then 0; level 0 skips the loop.
			for (int i = 1; i <= (int)awakeGauge.GetCurrentAlarmLevel(); i++)
			{
				if (i > 1)
				{
					this.gaugeImage.fillAmount = 1f;
				}
				yield return gaugeImage.DOFillAmount(0f, 0.5f).SetEase(Ease.InOutSine).WaitForCompletion();
				this.awakeLevel.text = ((int)awakeGauge.GetCurrentAlarmLevel() - i).ToString();
			}
			yield break;
		}

		public Image gaugeImage;
		public TextMeshProUGUI awakeLevel;
	}
}
