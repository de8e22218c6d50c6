/*
 * Captures one screenshot per child of container. All children are hidden first; then each is
 * shown alone and named from its TextMeshPro text. After half a second the screen is saved as
 * "techpriest" plus that name, and the child is hidden a frame later.
 */
using System;
using System.Collections;
using System.IO;
using TMPro;
using UnityEngine;
using Random = UnityEngine.Random;

public class TechpriestLineUpModelScreenshot : MonoBehaviour
{
	public Transform container;
	
	// Use this for initialization
	IEnumerator Start()
	{
		foreach (Transform child in container)
		{
			child.gameObject.SetActive(false);
		}
		
		foreach (Transform child in container)
		{
			child.gameObject.SetActive(true);
			{
				TextMeshPro txt = child.GetComponentInChildren<TextMeshPro>();
				// Trimming keeps surrounding whitespace out of the file name.
				string tpName = txt.text.Trim();
				
				if(!Directory.Exists(Application.persistentDataPath + "/TechpriestWeapons"))
					Directory.CreateDirectory(Application.persistentDataPath + "/TechpriestWeapons");
				
				// Gives the newly shown child time to render before the capture.
				yield return new WaitForSeconds(0.5f);
				ScreenCapture.CaptureScreenshot("techpriest" + tpName + ".png");
				
			}
			
			Debug.Log(Application.persistentDataPath);
			// The capture happens at frame end, so hiding waits one frame.
			yield return 0;
			child.gameObject.SetActive(false);
		}
	}
}
