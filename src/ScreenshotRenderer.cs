/*
 * Saves screen captures in two ways. Pressing Space starts TakeScreenShot, which waits a frame and
 * the end of rendering, then captures Screenshot.png at twice the screen resolution.
 * TakeScreenShotCo instead reads the rendered frame into a texture and writes it as PNG under a
 * PropsApproval folder beside the project's data folder.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ScreenshotRenderer : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void LateUpdate()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			StartCoroutine(TakeScreenShot("Screenshot.png"));
		}
	}

	public IEnumerator TakeScreenShotCo(string name, string subfolder)
	{
		// Waiting for end of frame lets ReadPixels copy the fully rendered frame.
		yield return new WaitForEndOfFrame();
		subfolder = subfolder + "/";
		// Name is given without extension, since ".png" is appended; the subfolder is not created
		// here and must already exist, or the write throws.
		string fullPath = Application.dataPath + "/../PropsApproval/" + subfolder + name + ".png";
		Texture2D screenImage = new Texture2D(Screen.width, Screen.height);
		screenImage.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0);
		screenImage.Apply();
		byte[] imageBytes = screenImage.EncodeToPNG();
		File.WriteAllBytes(fullPath, imageBytes);
		yield return 0;
	}


	public IEnumerator TakeScreenShot(string name)
	{
		yield return 0;
		yield return new WaitForEndOfFrame();
		// Supersize 2 doubles both width and height of the saved image.
		ScreenCapture.CaptureScreenshot(name, 2);
		string fullPath = Application.dataPath + "/../" + name;
	}
}
