/*
 * Timeline step that spawns the victory camera under the main camera, shows the victory panel with
 * the given title and plays the victory jingle. Update holds the timeline for three seconds of
 * accumulated delta time. End then destroys the camera and hides the panel.
 */
using ZenveVik.AssetLibrary;


using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Vfxs;

using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUITurnVictoryShow : Step
	{
		private readonly string title;

		private float elapsedTime;
		private GameObject gameOverCamera;

		public StepUITurnVictoryShow(string title)
		{
			this.title = title;
			elapsedTime = 0f;
		}

		public override void Start()
		{
			gameOverCamera = Object.Instantiate(AssetLibrary.Get<UIDungeonLibrary>().prefabVictoryCamera, BattleManager.engine3D.containerCamera.mainCamera.transform);
			gameOverCamera.transform.localPosition = Vector3.zero;
			
			UIManager.GetUI<UIBattleVictory>().Show(title);
			
			SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_Jingle_Victory");
		}

		public override bool Update(float deltaTime)
		{
			elapsedTime += deltaTime;
			if (elapsedTime < 3f)
			{
				return false;
			}

			return true;
		}

		public override void End()
		{
			Object.Destroy(gameOverCamera);
			UIManager.GetUI<UIBattleVictory>().Hide();
		}
	}
}
