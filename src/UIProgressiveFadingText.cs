/*
 * Reveals a TextMeshPro text character by character, each character fading in on its own. Read
 * adds visible characters to a shared list at characterPerSecond and pauses on periods and line
 * breaks. FadeEffect raises the alpha of every listed character each step and drops those that
 * reach full opacity. The fade keeps running until reading is over and the list is empty, then
 * restores the text colour and raises onEnd. End jumps straight to the full text.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using Sirenix.OdinInspector;

[RequireComponent(typeof(TextMeshProUGUI))]
public class UIProgressiveFadingText : MonoBehaviour
{

    private class CharInfo
    {
        /// <summary>
        /// Index of the first of the character's four vertices in its mesh's colour array.
        /// </summary>
        public int vIndex;
        public float alpha;
        public int meshIndex;
        public Color32[] vertexColors;

    }

    public bool ended
    {
        get;
        private set;
    }

    public int characterPerSecond;
    public float fadeTime;
    public float fadePrecision = 100;

    public bool smartWait;

    [HideIf("smartWait", true)]
    public float waitOnPoint;
    [HideIf("smartWait", true)]
    public float waitOnSlashN;
    public float waitOnEnd;
    public UnityEvent onEnd;
    public bool playOnAwake;

    private TextMeshProUGUI textComponent;
    private Color baseColor;

    private bool playing;

    private System.Collections.Generic.List<CharInfo> charInfos = new System.Collections.Generic.List<CharInfo>();

    void Awake()
    {
        textComponent = GetComponent<TextMeshProUGUI>();
        baseColor = textComponent.color;
        // The text stays hidden until Play or ForceShow runs, and baseColor keeps the colour set
        // in the inspector.
        textComponent.color = Color.clear;
    }

    public void ForceShow()
    {
        textComponent.color = baseColor;
    }

    void Start()
    {
        if (playOnAwake)
        {
            Play();
        }
    }

    public void Play()
    {
        ended = false;
        StartCoroutine(Read());
    }

    IEnumerator Read()
    {
        charInfos.Clear();
        playing = true;
        yield return new WaitForSeconds(0.1f);
        // For example, characterPerSecond 20 gives 0.05 s between characters.
        float waitTime = (1f / characterPerSecond);
        textComponent.color = Color.clear;
        StartCoroutine(FadeEffect());
        // Walks characterInfo's indices, which leave out any rich-text tags in the text string.
        for (int i = 0; i < textComponent.textInfo.characterCount; i++)
        {
            if (textComponent.textInfo.characterInfo[i].isVisible)
            {
                baseColor.a = 0;
                var materialIndex = textComponent.textInfo.characterInfo[i].materialReferenceIndex;
                // colors32 is an array, so the entry holds a reference to the mesh's own colours,
                // and FadeEffect writes straight into them.
                var vertexColors = textComponent.textInfo.meshInfo[materialIndex].colors32;

                var vIndex = textComponent.textInfo.characterInfo[i].vertexIndex;
                charInfos.Add(new CharInfo() { alpha = 0, meshIndex = materialIndex, vertexColors = vertexColors, vIndex = vIndex });
            }
            if (ended==false)
            {
                yield return new WaitForSeconds(waitTime);
                if (textComponent.textInfo.characterInfo[i].character == '.')
                {
                    if (smartWait)
                    {
                        // With smartWait, reading pauses until every character added so far has
                        // fully faded in.
                        yield return new WaitUntil(() => charInfos.Count == 0);
                    }
                    else
                    {
                        yield return new WaitForSeconds(waitOnPoint);
                    }
                }
                if (textComponent.textInfo.characterInfo[i].character == '\n')
                {
                    if (smartWait)
                    {
                        yield return new WaitUntil(() => charInfos.Count == 0);
                    }
                    else
                    {
                        yield return new WaitForSeconds(waitOnSlashN);
                    }
                }
            }
        }
        playing = false;
    }

    IEnumerator FadeEffect()
    {

        while (playing || charInfos.Count > 0)
        {
            for (var i = 0; i < charInfos.Count; i++)
            {
                var charInfo = charInfos[i];
                // Each step adds 1/fadePrecision to the alpha. With fadePrecision 100 and fadeTime
                // 1, a character takes 100 steps of 0.01 s, about 1 s, to reach full opacity.
                baseColor.a = charInfo.alpha + (1f / fadePrecision);
                // All four vertices of the character's quad get the same colour.
                charInfo.vertexColors[charInfo.vIndex + 0] = baseColor;
                charInfo.vertexColors[charInfo.vIndex + 1] = baseColor;
                charInfo.vertexColors[charInfo.vIndex + 2] = baseColor;
                charInfo.vertexColors[charInfo.vIndex + 3] = baseColor;
                charInfo.alpha = baseColor.a;
                if (charInfo.alpha >= 1)
                {
                    charInfos.RemoveAt(i);
                    // Stepping i back keeps the entry that moved into this slot from being
                    // skipped.
                    i--;
                }
            }

            textComponent.UpdateVertexData(TMP_VertexDataUpdateFlags.Colors32);
            if (ended==false)
            {
                yield return new WaitForSeconds(fadeTime / fadePrecision);
            }
        }

        // The last alpha written reached at least 1, so the whole text ends at its base colour and
        // fully visible.
        textComponent.color = baseColor;
        if (ended == false)
        {
            yield return new WaitForSeconds(waitOnEnd);
        }
        onEnd.Invoke();
        ended = true;
    }

    public void End()
    {
        // Stopping the coroutines halts reading and fading, and the text is shown at its base
        // colour with alpha 1. onEnd is not invoked on this path.
        StopAllCoroutines();
        gameObject.SetActive(false);
        textComponent.color = baseColor;
        textComponent.alpha = 1;
        gameObject.SetActive(true);
        ended = true;
    }
}
