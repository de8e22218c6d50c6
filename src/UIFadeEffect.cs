/*
 * Fades a list of UI Graphics in or out with DOTween, optionally when Start runs. The end is
 * reported through UnityEvents, an optional callback, or a coroutine that waits for it. InitFade
 * sets every target transparent so a later FadeIn starts from zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Sirenix.OdinInspector;

public class UIFadeEffect : MonoBehaviour
{
    public enum TYPE { IN, OUT }
    public List<Graphic> targets;
    public float fadeDuration = 1f;
    public UnityEvent onFadeOutEnd;
    public UnityEvent onFadeInEnd;

    public bool fadeOnAwake;

    [ShowIf("fadeOnAwake", true)]
    public TYPE fadeType;

    private void Start()
    {
        if (fadeOnAwake)
        {
            if (fadeType == TYPE.IN)
            {
                FadeIn();
            }
            else
            {
                FadeOut();
            }
        }
    }

    public void InitFade()
    {
        targets.ForEach(g =>
        {
            var color = g.color;
            color.a = 0;
            g.color = color;
        });
    }

    public void FadeIn()
    {
        FadeIn(null);
    }

    public void FadeOut()
    {
        FadeOut(null);
    }

    /// <summary>
    /// Each target gets its own tween and completion handler, so onFadeInEnd and OnEnd fire once
    /// per graphic: three times with three targets, and never with an empty list. DOKill first
    /// stops any fade still running on that graphic.
    /// </summary>
    public void FadeIn(Action OnEnd)
    {
        targets.ForEach(g =>
        {
            g.DOKill();
            g.DOFade(1f, fadeDuration).OnComplete(() =>
            {
                onFadeInEnd.Invoke();
                if(OnEnd!=null)OnEnd();
            });
        });
    }

    public void FadeOut(Action OnEnd)
    {
        this.targets.ForEach(g =>
        {
            g.DOKill();
            g.DOFade(0, fadeDuration).OnComplete(() =>
            {
                onFadeOutEnd.Invoke();
                if (OnEnd != null) OnEnd();
            });
        });
    }

    public IEnumerator CoroutineFadeIn()
    {
        bool ended = false;
        // The flag is set by the first completion, so the coroutine resumes then. With no targets
        // it never resumes.
        FadeIn(() => ended = true);
        yield return new WaitUntil(() => ended);
    }



    public IEnumerator CoroutineFadeOut()
    {
        bool ended = false;
        FadeOut(() => ended = true);
        yield return new WaitUntil(() => ended);
    }
}
