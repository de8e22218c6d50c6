/*
 * First-time variant of the time-passing clip: hides the text, fades it in, holds 3 s, and fades
 * it out.
 */
using System.Collections;
using TMPro;
using UnityEngine;

namespace Mechanicus.Cutscenes
{
	public class IntroTimePassingFirstTime : SequenceClipIntroSequence
	{
		[SerializeField] private TextMeshProUGUI txtTimePassing;
		[SerializeField] private UIFadeEffect fadeTimePassing;

		protected override void OnInitialize()
		{
			// Alpha 0 keeps the text invisible until the fade-in starts.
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
