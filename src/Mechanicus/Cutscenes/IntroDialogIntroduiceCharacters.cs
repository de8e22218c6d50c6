/*
 * Intro clip that introduces the characters. OnInitialize creates the FMOD instances and hides
 * every visual part. OnBegin shows part0, waits, plays a sound and the centred Thesak text, then
 * grows the rotator. Once the rotator has finished, it reveals the effects, starts the noosphere
 * loop and slides the portal cards in. The planet shader animation and the story dialog run at the
 * same time. The coroutine waits only for the dialog, whose callback sets isDialogEnded. OnEnd and
 * OnDestroyed both stop the loop, the ambience and the inherited music loop; OnEnd also fades to
 * black and hides the visuals.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using FMODUnity;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Cutscenes
{
	public class IntroDialogIntroduiceCharacters : SequenceClipIntroSequence
	{
		private FmodEventInstance ambIntroRhesak;
		private FmodEventInstance ambWarp;
		private FmodEventInstance ambNoosphere;
		[SerializeField]
		private GameObject part0;
		[SerializeField]
		private GameObject portalCards;
		[SerializeField]
		private GameObject rotator;
		[SerializeField]
		private MeshRenderer planetUI;
		[SerializeField]
		private GameObject fxs;
		/// <summary>
		/// FMOD event path chosen in the inspector; it is turned into noosphereMapLoopInstance
		/// during OnInitialize.
		/// </summary>
		[SerializeField, DrawWithUnity, EventRef]
		private string noosphereMapLoop;
		private FmodEventInstance noosphereMapLoopInstance;

		public Text txtThesak;

		[SerializeField]
		private StoryManager storyManager;
		[SerializeField]
		private Image fade;

		private bool isDialogEnded;

		protected override void OnInitialize()
		{
			fade.color = new Color(0, 0, 0, 0);
			ambIntroRhesak = new FmodEventInstance("event:/Ambiance/AMB_sfx_cinématique_introRhesak");
			ambWarp = new FmodEventInstance("event:/Ambiance/M_Amb_Cinématique_WARP_OneShot");
			ambNoosphere = new FmodEventInstance("event:/Ambiance/M_Amb_EnterNoosphere");

			// Any exception from attaching the instance is swallowed, so the rest of the setup
			// still runs.
			try
			{
				RuntimeManager.AttachInstanceToGameObject(ambNoosphere.eventInstance, transform, new Rigidbody());
			}
			catch (System.Exception) { }

			noosphereMapLoopInstance = new FmodEventInstance(noosphereMapLoop);

			// Everything starts hidden so nothing is visible before OnBegin activates it step by
			// step.
			part0.SetActive(false);
			portalCards.gameObject.SetActive(false);
			rotator.gameObject.SetActive(false);
			fxs.gameObject.SetActive(false);
			txtThesak.gameObject.SetActive(false);
		}

		protected override IEnumerator OnBegin()
		{
			storyManager.gameObject.SetActive(true);
			part0.SetActive(true);

			yield return new WaitForSeconds(2f);
			ambIntroRhesak.Start(0f);

			if (musicCinematicTxtLoop != null)
				musicCinematicTxtLoop.Stop(4.0f);

			gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_01");
			// Waits for the whole centred text display before moving on to the rotator.
			yield return StartCoroutine(DisplayTextCenter(this.txtThesak));

			yield return new WaitForSeconds(1f);
			rotator.gameObject.SetActive(true);
			rotator.transform.localScale = Vector3.zero;
			// The rotator scales from zero to full size over 2 s after a 0.5 s delay, so the
			// completion callback fires about 2.5 s after this call.
			rotator.transform.DOScale(Vector3.one, 2.0f).SetDelay(.5f).SetEase(Ease.InOutSine).OnComplete(
				() =>
				{
					fxs.gameObject.SetActive(true);
					noosphereMapLoopInstance.Start(2f);

					portalCards.gameObject.SetActive(true);
					// The cards start at local y -5 and ease out to -2 over 0.5 s.
					portalCards.transform.localPosition = new Vector3(0f, -5f, 0f);
					portalCards.transform.DOLocalMoveY(-2f, 0.5f).SetEase(Ease.OutExpo);
				}
				);
			// Tweens the material's _Transition from its current value toward 6 over 3 s, after a
			// 1 s delay, played twice. The setter rounds each value, so the shader only sees whole
			// steps: starting from 0 it goes 0, 1, … 6, then restarts from 0 for the second loop.
			DOTween.To (() => planetUI.material.GetFloat ("_Transition"), (x) => planetUI.material.SetFloat ("_Transition", Mathf.Round (x)), 6f, 3).SetDelay (1f).SetLoops (2);

			// The dialog starts without waiting for the tweens above, so it plays alongside them.
			storyManager.StartStory(AssetLibrary.Get<StoryLibrary>().introDialogIntroduiceCharacters.messages, EndDialog);
			yield return new WaitUntil(() => isDialogEnded);
		}

		private void EndDialog()
		{
			isDialogEnded = true;
		}

		protected override IEnumerator OnEnd()
		{
			// The loop is stopped before the fade, so its 2 s stop overlaps the 0.5 s fade.
			noosphereMapLoopInstance.Stop(2f);

			yield return fade.DOFade(1, 0.5f).WaitForCompletion();
			fade.color = new Color(0, 0, 0, 0);

			storyManager.gameObject.SetActive(false);
			txtThesak.gameObject.SetActive(false);
			part0.SetActive(false);
			ambIntroRhesak.Stop(2.0f);

			if (musicCinematicTxtLoop != null)
				musicCinematicTxtLoop.Stop(4.0f);
		}

		protected override void OnDestroyed()
		{
			base.OnDestroyed();
			noosphereMapLoopInstance.Stop(2f);
			ambIntroRhesak.Stop(2.0f);

			if (musicCinematicTxtLoop != null)
				musicCinematicTxtLoop.Stop(4.0f);
		}
	}
}
