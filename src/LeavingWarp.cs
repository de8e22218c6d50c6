/*
 * Runs a scripted intro cutscene in stages. Start plays an intro text sequence, then StartIntro
 * reveals part0 and reacts to story messages. An outside call to EnterWarp hides part0 and runs
 * PlayWarp, which shows part1's log burst, typed lines and part2 before loading the meta game
 * state. Each stage is a coroutine that waits on fades, typed text and fixed delays, while DOTween
 * tweens run beside it without being awaited. From StartIntro on, Escape runs Exit, which stops
 * the coroutines and heads to the same destination; sound instances kept in fields and toStop are
 * stopped there, at the end of PlayWarp and in OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using FMODUnity;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Config;
using Mechanicus.Dungeon.UI;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;
public class LeavingWarp : MonoBehaviour
{
    /// <summary>
    /// Revealed one by one in PlayWarp; Spawn indexes entries 0 to 16, so the list needs at least
    /// 17 entries.
    /// </summary>
    public List<Transform> trLogContainers;
    public GameObject logsContainer;
    public GameObject part0;
    public GameObject portalCards;
    public GameObject rotator;
    public MeshRenderer planetUI;
    public GameObject fxs;
    public GameObject part1;
    public GameObject part2;
    public CameraShake gameCameraShaker;
    public StoryManager storyManager;
    //Text
    public Image imgBlackBackground;
    public Text txtThesak;
    public Text txtSyncShip;
    public Text txtStateTravel;
    public Text txtLeave;
    public UIArkMechProgressiveText txtAnimated1;
    public UIArkMechProgressiveText txtAnimated2;
    public UIArkMechProgressiveText txtAnimated3;
    //Musique
    public FmodEventInstance ambIntroRhesak;
    public FmodEventInstance ambWarp;
    public FmodEventInstance musicCinematicTxt;

    [SerializeField, DrawWithUnity, EventRef]
    private string noosphereMapLoop;
    private FmodEventInstance noosphereMapLoopInstance;
    public IntroductionText w40kIntro;
    public PostProcessVolume postProcess;
    /// <summary>
    /// Event instances started during PlayWarp that Exit, OnDestroy and the end of PlayWarp stop.
    /// </summary>
    List<FmodEventInstance> toStop = new List<FmodEventInstance>();
    /// <summary>
    /// Stays null until StartIntro begins, so Escape does nothing during the first intro text; Exit
    /// clears it so a second press cannot run Exit again.
    /// </summary>
    Action OnEscape;
    public UIFadeEffect monthsLater;

    //Cursors
    bool cursorHidden;
    Action OnClick;

    private void Awake() 
    {
        // Post-processing stays off until StartIntro sets full weight after the fade-out of
        // monthsLater.
        postProcess.weight = 0.0f;
        // The black overlay is active from the first frame and covers the scene until Start fades
        // it after the intro text.
        imgBlackBackground.gameObject.SetActive(true);         
        txtThesak.gameObject.SetActive(false);
        txtSyncShip.gameObject.SetActive(false);
        txtStateTravel.gameObject.SetActive(false);

        foreach (Transform trLog in trLogContainers)
        {
            trLog.gameObject.SetActive(false);
        }
        // Done once, before any Spawn call, so the order in which PlayWarp reveals the logs is
        // whatever order this leaves.
        trLogContainers.Shuffle();

        part0.SetActive(false);
        part1.SetActive(false);
        part2.SetActive(false);

        // Created here rather than later because EnterWarp and OnDestroy stop it without a null
        // check.
        noosphereMapLoopInstance = new FmodEventInstance(noosphereMapLoop);
        musicCinematicTxt = new FmodEventInstance("event:/Music/M_Music_Cinematique_TEXTE_intro_Empereur");
    }

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the fade and StartIntro wait until
    /// w40kIntro.Play() has finished.
    /// </summary>
    private IEnumerator Start() 
    {
        part0.SetActive(true);
        portalCards.gameObject.SetActive(false);
        rotator.gameObject.SetActive(false);
        fxs.gameObject.SetActive(false);
        HideCursor();
        musicCinematicTxt.Start();
        yield return w40kIntro.Play();
        // The 1 s fade is not awaited; StartIntro starts in the same frame.
        imgBlackBackground.DOFade(0, 1.0f);
        StartCoroutine(StartIntro());

    }

    IEnumerator StartIntro()
    {
        // Escape handling becomes active only from this point.
        OnEscape = Exit;
        yield return monthsLater.CoroutineFadeIn();
        yield return new WaitForSeconds(3.0f);
        yield return monthsLater.CoroutineFadeOut();
        postProcess.weight = 1.0f;

        ambIntroRhesak = new FmodEventInstance("event:/Ambiance/AMB_sfx_cinématique_introRhesak");
        ambWarp = new FmodEventInstance("event:/Ambiance/M_Amb_Cinématique_WARP_OneShot");

        var ambNoosphere = new FmodEventInstance("event:/Ambiance/M_Amb_EnterNoosphere");
        FMODUnity.RuntimeManager.AttachInstanceToGameObject(ambNoosphere.eventInstance, transform, new Rigidbody());



        yield return new WaitForSeconds(2.0f);
        ambIntroRhesak.Start();
        //Audio
        gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_01");
        // The voice line starts 0.5 s after the UI sound without holding up the text reveal below.
        StartCoroutine(TimingCoroutine(0.5f, () => { gameObject.SafePlayOneShotAttached("event:/VOICE/Dialog_Rhesak"); }));
        yield return StartCoroutine(DisplayTextCenter(txtThesak));
        yield return new WaitForSeconds(1.0f);
        // After message 0 the rotator scales in, and when it finishes the fx, loop sound and
        // portal cards appear; after message 5 the planet transition runs. Other indices are
        // ignored.
        storyManager.OnMessageEnd += (index) =>
        {
            if(index == 0)
            {
                rotator.gameObject.SetActive(true);
                rotator.transform.localScale = Vector3.zero;
                // OnComplete fires after the 0.5 s delay plus the 2 s scale, so the cards slide
                // from y = -5 to y = -2 about 2.5 s after message 0 ends.
                rotator.transform.DOScale(Vector3.one, 2.0f).SetDelay(0.5f).SetEase(Ease.InOutSine).OnComplete(() =>
                {
                    fxs.gameObject.SetActive(true);
                    noosphereMapLoopInstance.Start(2.0f);
                    portalCards.gameObject.SetActive(true);
                    portalCards.transform.localPosition = new Vector3(0, -5.0f, 0);
                    portalCards.transform.DOLocalMoveY(-2.0f, 0.5f).SetEase(Ease.OutExpo);
                });
            }
            if(index == 5)
            {
                // Tweens _Transition from its current value to 6 over 3 s after a 1 s delay,
                // twice; Mathf.Round makes the shader see whole steps only, e.g. 2.4 is written as
                // 2.
                DOTween.To(() =>
                {
                    return planetUI.material.GetFloat("_Transition");
                }, (x) =>
                {
                    planetUI.material.SetFloat("_Transition", Mathf.Round(x));
                }, 6.0f, 3.0f).SetDelay(1.0f).SetLoops(2);
                
            }
        };
    }

    /// <summary>
    /// Runs action once after time seconds, so a sound can be offset from the coroutine that starts
    /// it.
    /// </summary>
    IEnumerator TimingCoroutine(float time, Action action)
    {
        yield return new WaitForSeconds(time);
        action();
    }

    private void OnDestroy()
    {
        // ambIntroRhesak and ambWarp only exist once StartIntro has run, hence the null checks.
        if (ambIntroRhesak != null)
        {
            ambIntroRhesak.Stop(2.0f);
        }
        if(ambWarp != null)
        {
            ambWarp.Stop(0);
        }
        foreach(var e in toStop)
        {
            e.Stop(2.0f);
        }
        noosphereMapLoopInstance.Stop(2.0f);
        
        if(musicCinematicTxt != null)
        {
            musicCinematicTxt.Stop(1);
        }
        FmodConfig.StopMusic(3);
        // Undoes the HideCursor call made in Start.
        ShowCursor();
    }

    /// <summary>
    /// Public entry from the part0 stage into the warp; the part0 swap and PlayWarp wait until the
    /// 0.5 s fade to black completes.
    /// </summary>
    public void EnterWarp()
    {
        noosphereMapLoopInstance.Stop(2.0f);
        imgBlackBackground.DOFade(1, 0.5f).OnComplete(() =>
        {
            part0.SetActive(false);
            ambIntroRhesak.Stop(2.0f);
            StartCoroutine(PlayWarp());
        });
    }

    IEnumerator PlayWarp()
    {
        part1.SetActive(true);
        
        //Audio
        gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_02");
        FmodConfig.StartMusic(AssetLibrary.Get<ArkSoundLibrary>().musicIntro, 3f);
        yield return StartCoroutine(DisplayTextCenter(txtSyncShip));

        gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_03");
        yield return StartCoroutine(DisplayTextCenter(txtStateTravel));
        imgBlackBackground.DOFade(0, 0.25f).OnComplete(() =>
        {
            imgBlackBackground.gameObject.SetActive(false);
        });
        // While the shaker object is active, each log spawn below also shakes the camera.
        gameCameraShaker.gameObject.SetActive(true);
        ambWarp.Start();
        yield return new WaitForSeconds(1.0f);
        logsContainer.SetActive(true);
        //Log Animaton
        for (int i = 0; i < 17; i++)
        {
            yield return StartCoroutine(Spawn(i));
            // The int overload of Random.Range excludes its maximum, so the shake strength is 1, 2
            // or 3.
            gameCameraShaker.Shake(UnityEngine.Random.Range(1,4));
            if (i < 3)
            {
                yield return new WaitForSeconds(1.0f);
            }
            else if (i < 6)
            {
                yield return new WaitForSeconds(0.5f);
            }
            else if (i < 9)
            {
                yield return new WaitForSeconds(0.25f);
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
            }
        }
        gameCameraShaker.gameObject.SetActive(false);
        logsContainer.SetActive(false);
        imgBlackBackground.gameObject.SetActive(true);
        imgBlackBackground.DOFade(1, 1.0f);
        yield return new WaitForSeconds(1.0f);

        //Audio
        gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_04");
        yield return StartCoroutine(DisplayTextCenter(txtLeave));
        
        ambWarp.Stop(0);
        part1.gameObject.SetActive(false);
        yield return new WaitForSeconds(1.0f);

        txtAnimated1.gameObject.SetActive(true);
        txtAnimated1.Launch("Location: Eastern Fringe.".ToUpper());
        gameObject.SafePlayOneShotAttached("event:/Cinematique_Warp/M_sfx_messageAvantWarp_Location_easternFringe");

        yield return new WaitForSeconds(2.0f);
        txtAnimated2.gameObject.SetActive(true);
        txtAnimated2.Launch("Planet: Silva Tenebris.".ToUpper());
        gameObject.SafePlayOneShotAttached("event:/Cinematique_Warp/M_sfx_messageAvantWarp_PlanetSilvaTenebris");
        yield return new WaitForSeconds(2.0f);
        txtAnimated3.gameObject.SetActive(true);
        txtAnimated3.Launch("Coordinates: 3.141592x1.618034.".ToUpper());

        //Audio
        var m = new FmodEventInstance("event:/Cinematique_Warp/M_sfx_messageAvantWarp_Coordinates_et_introCinematiqueWarp");
        m.Start();
        toStop.Add(m);

        yield return new WaitForSeconds(2.0f);


        gameObject.SafePlayOneShotAttached("event:/Cinematique_Warp/M_sfx_introCinematiqueWarp_PetitBoom");
       part2.gameObject.SetActive(true);
        imgBlackBackground.DOFade(0, 2.0f).OnComplete(() =>
        {
            imgBlackBackground.gameObject.SetActive(false);
        });
        // part2 plays for 18 s before the final fade to black.
        yield return new WaitForSeconds(18.0f);
        imgBlackBackground.gameObject.SetActive(true);
        // The scene change waits for the full 6 s fade, while the sounds below are stopped 3 s
        // into it.
        imgBlackBackground.DOFade(1, 6.0f).OnComplete(() =>
        {
            UILoading.Instance.GoTo(GameStateConfig.meta);
        });
        yield return new WaitForSeconds(3.0f);

        foreach(var e in toStop)
        {
            e.Stop(2);
        }
        ambWarp.Stop(0);
        FmodConfig.StopMusic(3);
    }

    void Exit()
    {
        // Stops the running sequence coroutines. Tweens that are already running are not
        // coroutines and keep going, except the black fade, which is killed here.
        OnEscape = null;
        StopAllCoroutines();
        imgBlackBackground.DOKill();
        foreach (var e in toStop)
        {
            e.Stop(2);
        }
        if (ambWarp != null)
        {
            ambWarp.Stop(0);
        }
        FmodConfig.StopMusic(3);
        imgBlackBackground.gameObject.SetActive(true);
        // Whatever stage was running, Exit ends where PlayWarp does: a 1 s fade to black after 0.5
        // s, then the meta state.
        imgBlackBackground.DOFade(1, 1.0f).SetDelay(0.5f).OnComplete(() =>
        {
            UILoading.Instance.GoTo(GameStateConfig.meta);
        });
    }

    /// <summary>
    /// The Text must already hold the full string; it is cleared and regrown one character every
    /// 0.025 s. A 40-character line takes 41 steps, about 1.03 s, then stays 1.5 s before it is
    /// hidden.
    /// </summary>
    IEnumerator DisplayTextCenter(Text text)
    {
        text.gameObject.SetActive(true);
        string textValue = text.text;
        text.text = string.Empty;

        for(int length = 0; length <= textValue.Length; length++)
        {
            yield return new WaitForSeconds(0.025f);
            text.text = textValue.Substring(0, length);
        }
        yield return new WaitForSeconds(1.5f);
        text.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyUp fires once on release, so holding Escape down triggers OnEscape only once.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            OnEscape?.Invoke();
        }
    }

    /// <summary>
    /// Starts the log at its container's origin and moves it back to its authored local position in
    /// 0.25 s, yielding until the move completes. Its text turns red and pulses alpha between 1 and
    /// 0.5 forever.
    /// </summary>
    IEnumerator Spawn(int i)
    {
        Transform trLog = trLogContainers[i];
        trLog.gameObject.SetActive(true);
        Vector3 position = trLog.localPosition;
        trLog.localPosition = Vector3.zero;
        trLog.GetComponentInChildren<Text>().color = Color.red;
        trLog.GetComponentInChildren<Text>().DOFade(0.5f, 0.25f).SetLoops(-1, LoopType.Yoyo);
        yield return trLog.DOLocalMove(position, 0.25f).WaitForCompletion();
    }

    private void HideCursor()
    {
        Cursor.visible = false;
        cursorHidden = true;
    }

    private void ShowCursor()
    {
        Cursor.visible = true;
        cursorHidden = false;
    }

    /// <summary>
    /// Hides the cursor again on regaining focus; the flag stays true until ShowCursor runs in
    /// OnDestroy.
    /// </summary>
    private void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus && cursorHidden)
        {
            HideCursor();
        }
    }
}
