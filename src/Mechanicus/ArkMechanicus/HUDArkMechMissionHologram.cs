/*
 * Animates the mission-select planet hologram. While the mission window is closed, the planet
 * rotator spins each frame. Show zooms in with DOTween, recolours the planet for the mission's
 * tileset, and places markers for finished missions and the chosen one. Hide tweens back to the
 * zoomed-out pose, and ResetState sets that same pose instantly on enable, so the values in
 * HideAnimated and ResetState must stay in step.
 */
using DG.Tweening;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Config;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using UnityEngine;

namespace Mechanicus.ArkMechanicus
{
	public class HUDArkMechMissionHologram : MonoBehaviour
	{
		[SerializeField]
		private Transform rotatorLookAt;

		[SerializeField]
		private Light lightZoomed;

		[SerializeField]
		private GameObject scaler;

		[SerializeField]
		private GameObject rotator;

		[SerializeField]
		private GameObject planet;

		[SerializeField]
		private GameObject markersContainer;

		[SerializeField]
		private GameObject markerPrefab;

		[SerializeField]
		private GameObject particleStars;

		[SerializeField]
		private GameObject scalerExtra;

		[SerializeField]
		private GameObject levelHologram;

		[SerializeField]
		private float rotationSpeed = 0.1f;

		private void Start()
		{
			ResetState();
		}

		private void OnEnable()
		{
			// On first activation OnEnable runs before Start, so the reset happens twice then;
			// later re-enables reset once.
			ResetState();
		}

		private void OnDisable()
		{
		}

		private void Update()
		{
			if (!(UIArkMechanicus.instance == null) && UIArkMechanicus.GetWindow<UIArkMechWindowMission>().missionWindow.state == UIPanel.STATE.CLOSE)
			{
				// Turns by rotationSpeed degrees per frame, not per second: at the default 0.1 and
				// 60 frames per second that is 6 degrees a second.
				rotator.transform.eulerAngles = new Vector3(0f, rotator.transform.eulerAngles.y - rotationSpeed, 0f);
			}
		}

		public void Show(MissionData missionData)
		{
			StartCoroutine(ShowAnimated(missionData));
		}

		public void ShowHologram()
		{
			levelHologram.SetActive(value: true);
			levelHologram.transform.localScale = Vector3.zero;
			ShortcutExtensions.DOKill(levelHologram.transform);
			// Killing earlier tweens first keeps a repeated call from fighting an unfinished one;
			// the level hologram grows from zero to a uniform scale of 6 over 0.75 s after a 0.5 s
			// delay.
			TweenSettingsExtensions.SetDelay(TweenSettingsExtensions.SetEase(ShortcutExtensions.DOScale(levelHologram.transform, 6f, 0.75f), Ease.OutCubic), 0.5f);
		}

		private System.Collections.IEnumerator ShowAnimated(MissionData missionData)
		{
			particleStars.SetActive(false);
			// Object.Destroy takes effect at the end of the frame, so the children can be
			// destroyed while iterating the container.
			foreach (Transform item in markersContainer.transform)
			{
				Object.Destroy(item.gameObject);
			}
			foreach (MissionData missionDone in SaveManager.Get().dataArk.story.GetMissionsDone())
			{
				GameObject gameObject = Object.Instantiate(markerPrefab, markersContainer.transform);
				// A mission's coordinates are stored as Euler angles and applied as the marker's
				// local rotation.
				gameObject.transform.localEulerAngles = missionDone.mission.coordinates;
			}
			GameObject marker = Object.Instantiate(markerPrefab, markersContainer.transform);
			marker.transform.localEulerAngles = missionData.mission.coordinates;
			marker.transform.LookAt(planet.transform.position);
			marker.SetActive(value: true);
			// The rotator snaps to the look-at reference before the zoom tweens start, and the
			// DOKill calls stop any Hide tweens still running on the same transforms.
			rotator.transform.eulerAngles = rotatorLookAt.eulerAngles;
			ShortcutExtensions.DOKill(scaler.transform);
			ShortcutExtensions.DOKill(rotator.transform);
			ShortcutExtensions.DOKill(planet.transform);
			ShortcutExtensions.DOIntensity(lightZoomed, 3f, 0.75f);
			// Renderer.material gives this renderer its own material copy, so these shader changes
			// don't reach other objects sharing the asset.
			Material mat = planet.GetComponent<Renderer>().material;
			// The tileset enum's numeric value drives the shader's _Transition float.
			mat.SetFloat("_Transition", (int)missionData.mission.tileset);
			Color color = AssetLibrary.Get<MechanicusLibrary>().GetSectorColor(missionData.mission.tileset);
			DOTween.To(() => mat.GetColor("_BaseColor"), delegate(Color x)
			{
				mat.SetColor("_BaseColor", x);
			}, color, 0.75f);
			DOTween.To(() => mat.GetFloat("_Intensity"), delegate(float x)
			{
				mat.SetFloat("_Intensity", x);
			}, 0.1f, 0.75f);
			// The zoom-in tweens take the scaler from its 0.25 rest scale to 1 and the rotator to
			// local (1.5, 4.5, 0) over 0.75 s, while the planet turns to the mission's angleY over
			// 2 s.
			TweenSettingsExtensions.SetEase(ShortcutExtensions.DOScale(scaler.transform, Vector3.one, 0.75f), Ease.OutCubic);
			TweenSettingsExtensions.SetEase(ShortcutExtensions.DOLocalMove(rotator.transform, new Vector3(1.5f, 4.5f, 0f), 0.75f), Ease.OutCubic);
			TweenSettingsExtensions.SetEase(ShortcutExtensions.DOLocalRotate(planet.transform, new Vector3(0f, missionData.mission.angleY, 0f), 2f, RotateMode.Fast), Ease.OutCubic);
			scalerExtra.SetActive(value: true);
			scalerExtra.transform.localScale = Vector3.zero;
			ShortcutExtensions.DOScale(scalerExtra.transform, Vector3.one, 0.5f);
			// Every tween is started in the first frame; this yield only ends the coroutine.
			yield return 0;
		}

		public void Hide()
		{
			StartCoroutine(HideAnimated());
		}

		private System.Collections.IEnumerator HideAnimated()
		{
			particleStars.SetActive(value: true);
			ShortcutExtensions.DOKill(scaler.transform);
			ShortcutExtensions.DOKill(rotator.transform);
			ShortcutExtensions.DOKill(planet.transform);
			TweenSettingsExtensions.SetEase(ShortcutExtensions.DOScale(scaler.transform, Vector3.one * 0.25f, 0.5f), Ease.OutCubic);
			TweenSettingsExtensions.SetEase(ShortcutExtensions.DOLocalMove(rotator.transform, new Vector3(0f, 2.54f, 0f), 0.5f), Ease.OutCubic);
			TweenSettingsExtensions.SetEase(ShortcutExtensions.DOLocalRotate(planet.transform, Vector3.zero, 0.5f, RotateMode.Fast), Ease.OutCubic);
			ShortcutExtensions.DOIntensity(lightZoomed, 0f, 0.75f);
			Material mat = planet.GetComponent<Renderer>().material;
			mat.SetFloat("_Transition", 0f);
			DOTween.To(() => mat.GetColor("_BaseColor"), delegate(Color x)
			{
				mat.SetColor("_BaseColor", x);
			}, new Color(0f, 0.7411765f, 0.7137255f), 0.5f);
			DOTween.To(() => mat.GetFloat("_Intensity"), delegate(float x)
			{
				mat.SetFloat("_Intensity", x);
			}, 1f, 0.75f);
			foreach (Transform item in markersContainer.transform)
			{
				Object.Destroy(item.gameObject);
			}
			// scalerExtra is deactivated only when its shrink tween completes, after 0.5 s.
			TweenSettingsExtensions.OnComplete(ShortcutExtensions.DOScale(scalerExtra.transform, Vector3.zero, 0.5f), delegate
			{
				scalerExtra.SetActive(value: false);
			});
			yield return 0;
		}

		private void ResetState()
		{
			ShortcutExtensions.DOKill(levelHologram.transform);
			levelHologram.SetActive(value: false);
			ShortcutExtensions.DOKill(scaler.transform);
			ShortcutExtensions.DOKill(rotator.transform);
			ShortcutExtensions.DOKill(planet.transform);
			scaler.transform.localScale = Vector3.one * 0.25f;
			rotator.transform.localPosition = new Vector3(0f, 2.54f, 0f);
			planet.transform.localEulerAngles = Vector3.zero;
			lightZoomed.intensity = 0f;
			Material material = planet.GetComponent<Renderer>().material;
			material.SetFloat("_Transition", 0f);
			material.SetColor("_BaseColor", new Color(0f, 0.7411765f, 0.7137255f));
			material.SetFloat("_Intensity", 1f);
			foreach (Transform item in markersContainer.transform)
			{
				Object.Destroy(item.gameObject);
			}
			scalerExtra.SetActive(value: false);
		}
	}
}
