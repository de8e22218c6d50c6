/*
 * Reveals the logo by tweening its material's _Transition from 0 to 1 over 2 s. This happens when
 * Show is called, or after logoStartTime seconds (19 by default) if Show has not run yet.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class MainMenuLogo : MonoBehaviour
{
    private bool started;
    public float logoStartTime = 19f;
    
    void Awake()
    {
        GetComponent<Image>().material.SetFloat("_Transition", 0);
    }

    IEnumerator Start()
    {
        yield return new WaitForSeconds(logoStartTime);
        if (!started) Show();
    }

    void Update()
    {
        
    }

    public void Show()
    {
        GetComponent<Image>().material.DOFloat(1,"_Transition", 2);
        started = true;
    }
}
