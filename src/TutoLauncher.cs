/*
 * Ends the intro tutorial in the save and sends the player into the tutorial dungeon.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Config;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

public class TutoLauncher : MonoBehaviour
{

	[Button]
	public static void LaunchDeploy()
	{
		SaveManager.Get().dataArk.story.EndIntroTutorial();
		FmodConfig.StopMusic(3f);
		// The tutorial deployment has no canticles; its entities are created in order from the
		// story library's tutorial list and paired with the tutorial dungeon's mission.
		List<Canticle> canticles = new List<Canticle>();
		List<EntityData> entities = new List<EntityData>();
		foreach (var entity in AssetLibrary.Get<StoryLibrary>().tutorialEntities)
		{
			var data = EntityData.Create(entity);
			entities.Add(data);
		}
		Deployment currentDeployment = new Deployment(entities, canticles, AssetLibrary.Get<StoryLibrary>().tutorialDungeon.mission);
		// The deployment is stored on the save before the dungeon state loads.
		SaveManager.Get().dataArk.currentDeployment = currentDeployment;
		AssetLibrary.Get<ArkSoundLibrary>().ambGeneral.Stop(4f);
		UILoading.Instance.GoTo(GameStateConfig.dungeon);
	}

}
