/*
 * Drives a short power-up effect for a set of props. TurnOnAllDelayed flickers emissive materials
 * and lights with looping yoyo tweens, plays the computer's particles, pulses chromatic aberration
 * and camera shake, and then fades in a fog plane. Camera shake is indirect: tweens change
 * shakeTrauma, and Update passes it to cameraShake every frame while it is above zero. TurnOffProp
 * and TurnOnProp switch a prop's child lights, emission and particles as a group, and TurnOffAll
 * applies the off state to the computer, cognition props and sarcophagi.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Engine3D;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.ArkMechanicus.UI;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class TutoAwakeNecrons : MonoBehaviour
{
    public CameraShake cameraShake;
    public PostProcessVolume postProcessVolume;
    public GameObject propComputer;
    /// <summary>
    /// Current shake strength; only the tweens in TurnOnAllDelayed change it, and Update stops
    /// shaking once it reaches 0.
    /// </summary>
    float shakeTrauma = 0;

    public List<MeshRenderer> meshPropComputerConsoles;
    public MeshRenderer meshPropComputerMiddle;
    public MeshRenderer meshPropComputerMiddleDeco;
    bool lightingState = false;

    public List<GameObject> propsCognitions;

    public MeshRenderer propComputersBroken01;
    public MeshRenderer propComputersBroken02;

    public List<GameObject> propsSarcophagus;

    public MeshRenderer fogPlane;

    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(shakeTrauma > 0)
        {
            cameraShake.Shake(shakeTrauma);
        }
    }

    void TurnOffAll()
    {
        TurnOffProp(propComputer);
        foreach(var cog in propsCognitions)
        {
            TurnOffProp(cog);
        }
        foreach(var sarc in propsSarcophagus)
        {
            TurnOffProp(sarc);
        }
    }

    /// <summary>
    /// Starts every flicker tween at once without waiting for it. The coroutine itself waits 1.25 s
    /// before calming the shake and 0.5 s more before the fog starts its 1 s fade.
    /// </summary>
    public IEnumerator TurnOnAllDelayed()
    {
        foreach (var computerConsole in meshPropComputerConsoles)
        {

            // A yoyo with an odd loop count ends on the target: starting from 0, a console goes 0
            // to 1 to 0 to 1 over 0.3 s and stays lit.
            DOTween.To(() =>
            {
                return computerConsole.material.GetFloat("_EmissionIntensity");
            }, (x) =>
            {
                computerConsole.material.SetFloat("_EmissionIntensity", x);
            }, 1.0f, 0.10f).SetLoops(3, LoopType.Yoyo);
        }
        foreach(var child in meshPropComputerMiddle.GetComponentsInChildren<Light>())
        {
            DOTween.To(() =>
            {
                return child.intensity; 
            }, (x) =>
            {
                child.intensity = x;
            }, 25.0f, 0.1f).SetLoops(3, LoopType.Yoyo);
        }

        DOTween.To(() =>
        {
            return meshPropComputerMiddleDeco.material.GetFloat("_EmissionIntensity");
        }, (x) =>
        {
            meshPropComputerMiddleDeco.material.SetFloat("_EmissionIntensity", x);
        }, 1.0f, 0.10f).OnComplete(() =>
        {
            // OnComplete fires after all three loops, so the particles start about 0.3 s in, once
            // the deco emission settles at 1.
            foreach (var particleSystem in propComputer.GetComponentsInChildren<ParticleSystem>())
            {
                particleSystem.Play();
            }
        }).SetLoops(3, LoopType.Yoyo);



        // Two yoyo loops flash the broken computer to 3 and bring it back to its starting value in
        // 0.2 s.
        DOTween.To(() =>
        {
            return propComputersBroken01.material.GetFloat("_EmissionIntensity");
        }, (x) =>
        {
            propComputersBroken01.material.SetFloat("_EmissionIntensity", x);
        }, 3.0f, 0.1f).SetLoops(2, LoopType.Yoyo);


        DOTween.To(() =>
        {
            return propComputersBroken02.material.GetFloat("_EmissionIntensity");
        }, (x) =>
        {
            propComputersBroken02.material.SetFloat("_EmissionIntensity", x);
        }, 3.0f, 0.1f).SetLoops(2, LoopType.Yoyo);



        DOTween.To(() =>
        {
            return meshPropComputerMiddle.material.GetFloat("_EmissionIntensity");
        }, (x) =>
        {
            meshPropComputerMiddle.material.SetFloat("_EmissionIntensity", x);
        }, 3.0f, 0.1f).OnComplete(() =>
        {
        }).SetLoops(2, LoopType.Yoyo);

        // Six 0.15 s yoyo loops pulse the aberration up to 1 and back, 0.9 s in all, ending at its
        // starting value.
        DOTween.To(() =>
        {
            return postProcessVolume.profile.GetSetting<ChromaticAberration>().intensity.value;
        }, (x) =>
        {
            postProcessVolume.profile.GetSetting<ChromaticAberration>().intensity.value = x;
        }, 1.0f, 0.15f).SetLoops(6, LoopType.Yoyo);

        // Six 0.25 s yoyo loops swing shakeTrauma toward 6 and back, 1.5 s in all.
        DOTween.To(() =>
        {
            return shakeTrauma;
        }, (x) =>
        {
            shakeTrauma = x;
        }, 6.0f, 0.25f).SetLoops(6, LoopType.Yoyo);

        yield return new WaitForSeconds(1.25f);
        // Starts while the last shake loop is still running and also drives shakeTrauma to 0 over
        // 0.25 s.
        DOTween.To(() =>
        {
            return shakeTrauma;
        }, (x) =>
        {
            shakeTrauma = x;        
        }, 0.0f, 0.25f);

        // The fog is enabled at zero intensity, then fades to 0.12 over 1 s after a 0.5 s pause.
        fogPlane.gameObject.SetActive(true);
        fogPlane.material.SetFloat("_Intensity", 0);
        yield return new WaitForSeconds(0.5f);
        DOTween.To(() =>
        {
            return fogPlane.material.GetFloat("_Intensity");
        }, (x) =>
        {
            fogPlane.material.SetFloat("_Intensity", x);
        }, 0.12f, 1);
    }

    /// <summary>
    /// Reading .material gives each renderer its own material instance, so the emission change
    /// touches only this prop's renderers.
    /// </summary>
    void TurnOffProp(GameObject go)
    {
        foreach(var child in go.GetComponentsInChildren<Light>())
        {
            child.enabled = false;
        }
        foreach(var mesh in go.GetComponentsInChildren<MeshRenderer>())
        {
            mesh.material.SetFloat("_EmissionIntensity", 0);
        }
        foreach(var ps in go.GetComponentsInChildren<ParticleSystem>())
        {
            ps.Stop();
        }
    }

    /// <summary>
    /// Mirror of TurnOffProp, with emission set back to 1.
    /// </summary>
    void TurnOnProp(GameObject go)
    {
        foreach (var child in go.GetComponentsInChildren<Light>())
        {
            child.enabled = true;
        }
        foreach (var mesh in go.GetComponentsInChildren<MeshRenderer>())
        {
            mesh.material.SetFloat("_EmissionIntensity", 1);
        }
        foreach (var ps in go.GetComponentsInChildren<ParticleSystem>())
        {
            ps.Play();
        }
    }

    IEnumerator Start() 
    {
        // Waits one frame and does nothing else.
        yield return 0;
    }
}
