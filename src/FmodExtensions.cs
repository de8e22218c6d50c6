/*
 * Plays a one-shot FMOD event attached to a game object. It returns at once for a null or empty
 * name and discards any exception the FMOD runtime throws.
 */
using System;
using DG.Tweening;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;

public static class FmodExtensions
{
    public static void SafePlayOneShotAttached(this GameObject gameObject, string eventName)
    {
        if (string.IsNullOrEmpty(eventName))
        {
            return;
        }
        
        try
        {
            RuntimeManager.PlayOneShotAttached(eventName, gameObject);
        }
        catch (Exception e)
        {
        }
    }
}
