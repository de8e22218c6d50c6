/*
 * Runs hub camera effects: Start swaps the assigned glitch material for its own copy, Glitch plays
 * that copy for 0.5 seconds through UIPostFX, and Shake briefly rotates the CameraShake found
 * under a window's sector.
 */
using Mechanicus.ArkMechanicus;
using UnityEngine;
using DG.Tweening;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Data;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Libraries;

namespace Mechanicus.ArkMechanicus
{
	[RequireComponent(typeof(Camera))]
	public class UIArkMechCamera : MonoBehaviour
	{
		public Material matCamGlitch;

		// Use this for initialization
		void Start()
		{
			// From here on, Glitch uses this copy rather than the material asset set in the
			// inspector.
			matCamGlitch = (Material)Instantiate(matCamGlitch);
		}

		public void Glitch()
		{
			// Needs a UIPostFX on the same GameObject.
			GetComponent<UIPostFX>().Play(matCamGlitch, 0.5f);
		}

		public void Shake(UI.IArkMechWindow window)
		{
			CameraShake cameraShake = window.GetSector().GetGameObject().GetComponentInChildren<CameraShake>(true);

			// Inactive children are searched too; a sector with no CameraShake is simply not
			// shaken.
			if (cameraShake == null)
			{
				return;
			}

			// 0.2 seconds long, strength 0.25, vibrato 30, randomness 90.
			cameraShake.transform.DOShakeRotation(0.2f, 0.25f, 30, 90);
		}
	}
}
