/*
 * Intro clip for the Faustinius Reditus dialog. OnInitialize clears the fade overlay and creates
 * two FMOD instances. OnBegin shows the story UI, starts both sounds, feeds the library's messages
 * to StoryManager and waits until its callback sets isDialogEnded. OnEnd stops the sounds, fades
 * to black and then hides the UI. OnDestroyed stops the same sounds again, so they are also
 * stopped when the clip is torn down mid-play.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using FMODUnity;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Cutscenes
{
	public class IntroDialogFaustiniusReditus : SequenceClipIntroSequence
	{
		[SerializeField]
		private StoryManager storyManager;
		[SerializeField]
		private Image fade;

		private bool isDialogEnded;
		private FmodEventInstance ambIntroRhesak;
		private FmodEventInstance ambFirstDate;

		protected override void OnInitialize()
		{
			fade.color = new Color(0, 0, 0, 0);
			ambIntroRhesak = new FmodEventInstance("event:/Ambiance/AMB_sfx_cinématique_introRhesak");
			ambFirstDate = new FmodEventInstance("event:/Music/M_Music_intro_cinematique_premiere_date");
		}

		protected override IEnumerator OnBegin()
		{
			storyManager.gameObject.SetActive(true);

			ambIntroRhesak.Start(1f);
			// The two instances get different Start arguments, 1 and 10.
			ambFirstDate.Start(10f);

			if (musicCinematicTxt != null)
				musicCinematicTxt.Stop(8.0f);

			// The callback is the only place isDialogEnded turns true, so the wait below lasts
			// exactly as long as the dialog.
			storyManager.StartStory(AssetLibrary.Get<StoryLibrary>().introDialogFaustiniusReditus.messages, EndDialog);
			yield return new WaitUntil(() => isDialogEnded);
		}

		private void EndDialog()
		{
			isDialogEnded = true;
		}

		protected override IEnumerator OnEnd()
		{
			if (musicCinematicTxt != null)
				musicCinematicTxt.Stop(8.0f);

			ambIntroRhesak.Stop(1f);
			ambFirstDate.Stop(3f);

			// The overlay reaches full black over one second, then snaps back to transparent for
			// whatever follows.
			yield return fade.DOFade(1, 1).WaitForCompletion();
			fade.color = new Color(0, 0, 0, 0);

			storyManager.gameObject.SetActive(false);
		}

		protected override void OnDestroyed()
		{
			base.OnDestroyed();
			ambIntroRhesak.Stop(1f);
			ambFirstDate.Stop(3f);
		}
	}
}
