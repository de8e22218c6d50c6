/*
 * Runs the intro cutscene as a chain of clips. Awake initializes each clip with this sequence.
 * Start begins the first clip, and each clip's end callback begins the next: Warhammer text,
 * Faustinius dialog, time passing, character introduction, warp travel, leaving the warp, then
 * End. The UI camera's bloom is off for the early clips and switched on before the warp travel.
 * End loads the meta game state, while EndSkip records a skip event and launches the deploy
 * tutorial instead.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

namespace Mechanicus.Cutscenes
{
	public class IntroSequence : Sequence
	{
		public Camera uiCamera;

		[SerializeField] private IntroWarhammerText1 warhammerText;
		[SerializeField] private IntroTimePassingFirstTime timePassingFirstTime;
		[SerializeField] private IntroDialogFaustiniusReditus dialogFaustiniusReditus;
		[SerializeField] private IntroTimePassing timePassing;
		[SerializeField] private IntroDialogIntroduiceCharacters dialogIntroduiceCharacters;
		[SerializeField] private IntroTravelWarp travelWarp;
		[SerializeField] private IntroLeaveWarp leaveWarp;

		private void Awake()
		{
			// Init
			warhammerText.Initialize(this);
			timePassingFirstTime.Initialize(this);
			dialogFaustiniusReditus.Initialize(this);
			timePassing.Initialize(this);
			dialogIntroduiceCharacters.Initialize(this);
			travelWarp.Initialize(this);
			leaveWarp.Initialize(this);
		}

		private void Start()
		{
			uiCamera.GetComponent<AmplifyBloom.AmplifyBloomEffect>().enabled = false;
			StartCoroutine(warhammerText.Begin(WarhammerTextEnded));
		}

		private void WarhammerTextEnded()
		{
			StartCoroutine(dialogFaustiniusReditus.Begin(DialogFaustiniusReditusEnded));
		}

		private void DialogFaustiniusReditusEnded()
		{
			StartCoroutine(timePassing.Begin(TimePassingEnded));
		}

		private void TimePassingEnded()
		{
			StartCoroutine(dialogIntroduiceCharacters.Begin(DialogIntroduiceCharactersEnded));
		}

		private void DialogIntroduiceCharactersEnded()
		{
			// Bloom is turned on here, just before the warp clips.
			uiCamera.GetComponent<AmplifyBloom.AmplifyBloomEffect>().enabled = true;
			StartCoroutine(travelWarp.Begin(TravelWarpEnded));
		}

		private void TravelWarpEnded()
		{
			StartCoroutine(leaveWarp.Begin(LeaveWarpEnded));
		}

		private void LeaveWarpEnded()
		{
			End();
		}

		public override void End()
		{
			// This is the end of a full play-through.
			UILoading.Instance.GoTo(GameStateConfig.meta);
		}

		public override void EndSkip()
		{
			// A skip takes a different route from End and goes straight to the deploy tutorial.
			AnalyticsEvent.CutsceneSkip("introduction");
			TutoLauncher.LaunchDeploy();
		}
	}
}
