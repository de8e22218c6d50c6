/*
 * Drives a one-shot intro text sequence: Play starts the progressive text and clears the playing
 * flag once it reports ended. Skip cuts a running play short. Fade runs the fader and hides the
 * object when the fade-out callback fires.
 */
using System.Collections;
using UnityEngine;

public class IntroductionText : MonoBehaviour
{
	public UIFadeEffect fader;
	public UIProgressiveFadingText introText;

    private bool playing;

	public bool Skip()
	{
		// Returns true when nothing is running, so the caller can move on; a skip during play ends
		// the text and returns false instead.
		if (!playing)
			return true;

		introText.End();
		StopAllCoroutines();
		playing = false;
		return false;
	}

	public void End()
	{
		StopAllCoroutines();
	}

	public IEnumerator Play()
	{
		playing = true;

		gameObject.SetActive(true);
		introText.Play();
		yield return new WaitUntil(() => introText.ended);
		playing = false;
	}

	public IEnumerator Fade()
	{
		bool faded = false;
		fader.FadeOut(() => faded = true);
		yield return new WaitUntil(() => faded);
		playing = false;

		gameObject.SetActive(false);
	}

    public bool IsPlaying()
    {
        return playing;
    }
}
