/*
 * Final intro clip, leaving the warp. OnBegin runs a fixed timeline: three location lines launched
 * 2 s apart, each with a sound, a brief reveal of part2, a long hold and a slow fade back to
 * black. It then stops the started sounds and the music. Instances started with Start are kept in
 * toStop, so OnDestroyed can stop them if the clip is torn down early. OnEnd does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using I2.Loc;
using Mechanicus.ArkMechanicus.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Cutscenes
{
	public class IntroLeaveWarp : SequenceClipIntroSequence
	{
		[SerializeField] private GameObject part2;
		[SerializeField] private UIArkMechProgressiveText txtAnimated1;
		[SerializeField] private UIArkMechProgressiveText txtAnimated2;
		[SerializeField] private UIArkMechProgressiveText txtAnimated3;
		[SerializeField] private Image bg;
		[SerializeField] private Image fade;
		/// <summary>
		/// Only the coordinates instance is added, since the other sounds are one-shots.
		/// </summary>
		private List<FmodEventInstance> toStop = new List<FmodEventInstance>();

		protected override void OnInitialize()
		{
			bg.color = new Color(0, 0, 0, 0);
			fade.color = new Color(0, 0, 0, 0);
			part2.SetActive(false);
			txtAnimated1.gameObject.SetActive(false);
			txtAnimated2.gameObject.SetActive(false);
			txtAnimated3.gameObject.SetActive(false);
		}

		protected override IEnumerator OnBegin()
		{
			// The background goes fully opaque at once, hiding the scene while the texts play.
			bg.color = new Color(0, 0, 0, 1);

			txtAnimated1.gameObject.SetActive(true);
			txtAnimated1.Launch(ScriptLocalization.Intro.Intro_Leave_Warp_Loc_1.ToUpper());
			gameObject.SafePlayOneShotAttached("event:/Cinematique_Warp/M_sfx_messageAvantWarp_Location_easternFringe");
			yield return new WaitForSeconds(2);

			txtAnimated2.gameObject.SetActive(true);
			txtAnimated2.Launch(ScriptLocalization.Intro.Intro_Leave_Warp_Loc_2.ToUpper());
			gameObject.SafePlayOneShotAttached("event:/Cinematique_Warp/M_sfx_messageAvantWarp_PlanetSilvaTenebris");
			yield return new WaitForSeconds(2);

			txtAnimated3.gameObject.SetActive(true);
			txtAnimated3.Launch(ScriptLocalization.Intro.Intro_Leave_Warp_Loc_3.ToUpper());
			var coord = new ZenveVik.Utils.Fmod.FmodEventInstance("event:/Cinematique_Warp/M_sfx_messageAvantWarp_Coordinates_et_introCinematiqueWarp");
			coord.Start(0f);
			toStop.Add(coord);
			yield return new WaitForSeconds(2);
			gameObject.SafePlayOneShotAttached("event:/Cinematique_Warp/M_sfx_introCinematiqueWarp_PetitBoom");
			part2.gameObject.SetActive(true);

			// The background fades out over 2 s and is then deactivated, revealing part2.
			bg.DOFade(0, 2)
				.OnComplete(() => bg.gameObject.SetActive(false));

			// Timing from here: 18 s hold, then the background reactivates and fades to black over
			// 6 s. After 3 s of that fade the sounds and music stop, and the last 3 s wait lets
			// the fade finish: 6 s of texts plus 24 s, about 30 s in all.
			yield return new WaitForSeconds(18);

			bg.gameObject.SetActive(true);
			bg.DOFade(1, 6);

			yield return new WaitForSeconds(3);

			foreach (var eventInstance in toStop)
			{
				eventInstance.Stop(2f);
			}
			FmodConfig.StopMusic(6f);

			yield return new WaitForSeconds(3);
		}

		protected override IEnumerator OnEnd()
		{
			yield break;
		}

		protected override void OnDestroyed()
		{
			base.OnDestroyed();
			foreach (var eventInstance in toStop)
			{
				eventInstance.Stop(2f);
			}
			FmodConfig.StopMusic(6f);
		}
	}
}
