/*
 * Timeline step that plays the defeat sequence. It starts the defeat post-process material, spawns
 * the defeat camera under the main camera, shows the defeat panel and plays a jingle. It holds the
 * timeline for defeatDuration seconds, then End destroys the camera and hides the panel.
 */
using System;

using ZenveVik.AssetLibrary;


using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

using Sirenix.Utilities;

using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITurnDefeatShow : Step
	{
		private const float defeatDuration = 3f;

		private float elapsedTime;
		private GameObject gameOverCamera;

		public StepUITurnDefeatShow()
		{
			elapsedTime = 0f;
		}
		public override void Start()
		{
			UIManager.GetUI<UIPostFX>().Play(AssetLibrary.Get<UIDungeonLibrary>().matPostFXDefeat, defeatDuration);
			gameOverCamera = UnityEngine.Object.Instantiate(AssetLibrary.Get<UIDungeonLibrary>().prefabDefeatCamera, BattleManager.engine3D.containerCamera.mainCamera.transform);
			// The local position is zeroed so the spawned camera sits exactly on the main camera.
			gameOverCamera.transform.localPosition = Vector3.zero;

			UIManager.GetUI<UIBattleDefeat>().gameObject.SetActive(true);
			
			SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_Jingle_Connection_Lost");
		}

		public override bool Update(float deltaTime)
		{
			elapsedTime += deltaTime;

			if (elapsedTime > 1f)
			{
				// After the first second the deformation rises linearly: 2 s elapsed gives 0.5,
				// and 3 s gives 1.
				UIManager.GetUI<UIPostFX>().material.SetFloat("_Deformation", (elapsedTime - 1) / 2);
			}

			if (elapsedTime < defeatDuration) // We need to display the defeat screen during three more seconds
			{
				return false;
			}

			return true;
		}

		public override void End()
		{
			UnityEngine.Object.Destroy(gameOverCamera);
			UIManager.GetUI<UIBattleDefeat>().gameObject.SetActive(false);
		}
	}
}
