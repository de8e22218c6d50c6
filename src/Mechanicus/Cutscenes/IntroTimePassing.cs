/*
 * Time-passing clip: both texts start transparent, then OnBegin fades fadeTimePassing in and holds
 * 3 s, and OnEnd fades it out.
 */
using System.Collections;
using TMPro;
using UnityEngine;

namespace Mechanicus.Cutscenes
{
	public class IntroTimePassing : SequenceClipIntroSequence
	{
		[SerializeField] private TextMeshProUGUI txtTimePassingWarhammerTime;
		[SerializeField] private TextMeshProUGUI txtTimePassing;
		[SerializeField] private UIFadeEffect fadeTimePassingWarhammerTime;
		[SerializeField] private UIFadeEffect fadeTimePassing;

		protected override void OnInitialize()
		{
			// White with zero alpha, so the texts start invisible until the fade brings them in.
			txtTimePassingWarhammerTime.color = new Color(1, 1, 1, 0);
			txtTimePassing.color = new Color(1, 1, 1, 0);
		}

		protected override IEnumerator OnBegin()
		{
			yield return fadeTimePassing.CoroutineFadeIn();
			yield return new WaitForSeconds(3);
		}

		protected override IEnumerator OnEnd()
		{
			yield return fadeTimePassing.CoroutineFadeOut();
		}

		protected override void OnDestroyed()
		{
			base.OnDestroyed();
		}
	}
}
