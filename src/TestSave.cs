/*
 * Makes sure the Config scene is loaded additively, waits one frame, then starts a new game; save
 * shows the current save state in the inspector.
 */
using System.Collections;
using Mechanicus.Game;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;

[ShowOdinSerializedPropertiesInInspector]
public class TestSave : MonoBehaviour
{
	[OdinSerialize]
	[ShowInInspector]
	public SaveState save => SaveManager.Get();
	
	IEnumerator Start()
	{
		if (!SceneManager.GetSceneByName("Config").isLoaded)
		{
			SceneManager.LoadScene("Config", LoadSceneMode.Additive);
		}
		
		// LoadScene finishes on the next frame, so this yield lets Config load before NewGame.
		yield return 0;
		
		GameNewSaveState.NewGame();
	}
}
