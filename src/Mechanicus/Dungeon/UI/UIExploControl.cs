/*
 * Slides the exploration control panel between anchored positions (0,0) on screen and (0,-128) off
 * screen. ShowSequence shows the panel, then uses TimeManager.Delay to slide it out again after
 * the given duration. RefreshEvacuateButton turns the evacuate button on, then hides it again when
 * the current mission forbids evacuation.
 */
using ZenveVik.Inputs;
using DG.Tweening;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.UI
{
	using Mechanicus.ArkMechanicus.UI;
	using Mechanicus.Dungeon.Data.Level;
	using UnityEngine;
	public class UIExploControl : MonoBehaviour, IUIElement
	{
		[SerializeField]
		private GameObject btnEvacuate;

		private static float speedY = 450.0f;
		private static Ease ease = Ease.InOutSine;


		public void Initialize()
		{
		}

		public void Show()
		{
			this.gameObject.SetActive(true);

			RectTransform rt = this.GetComponent<RectTransform>();
			rt.DOKill();
			// SetSpeedBased makes 450 a speed in units per second rather than a duration, so
			// covering the 128-unit gap takes about 0.28 s.
			rt.DOAnchorPos(new Vector2(0.0f, 0.0f), speedY).SetSpeedBased().SetEase(ease);
			
		}

		public void ShowSequence(float duration)
		{
			this.Show();
			TimeManager.Delay(duration, this.Hide);
		}

		public void Hide()
		{
			RectTransform rt = this.GetComponent<RectTransform>();
			rt.DOKill();
			rt.DOAnchorPos(new Vector2(0.0f, -128f), speedY).SetSpeedBased().SetEase(ease);
		}

		public void RefreshEvacuateButton()
		{
			this.btnEvacuate.SetActive(true);

			if (DungeonManager.mission != null && DungeonManager.mission.cantEvacuate)
			{
				this.btnEvacuate.SetActive(false);
			}
		}
	}

}
