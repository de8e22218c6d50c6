/*
 * Runs delayed callbacks and arbitrary coroutines on one scene object, which registers itself in a
 * static field on Awake, so static callers need that object to exist first. Waits of whole tenths
 * from 0 to 4.9 seconds reuse cached WaitForSeconds objects kept in a static dictionary, and other
 * durations allocate a new one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace ZenveVik.TimeManager
{
	public class TimeManager : MonoBehaviour
	{
	    private static TimeManager instance;
	    
		private static readonly Dictionary<float, WaitForSeconds> cachedWaitForSeconds = new Dictionary<float, WaitForSeconds>();

		private void Awake()
		{
			instance = this;
			// Pre-caches waits from 0 to 4.9 seconds in 0.1 steps, 50 entries; a second Awake
			// replaces the same keys.
			for (var i = 0; i < 5; i++)
			for (var j = 0; j < 10; j++)
			{
				var key = i + j / 10f;
				cachedWaitForSeconds[key] = new WaitForSeconds(key);
			}
		}

		private void OnDestroy()
		{
			StopAllCoroutines();
		}
		
		public static void Clean()
		{
		    if (instance == null)
		        return;
		    
			instance.StopAllCoroutines();
		}

		public static void Delay(float seconds, Action callback)
		{
		    // Without a registered instance the call does nothing.
		    if (instance == null)
		        return;
		    
		    instance.StartCoroutine(CrtDelay(seconds, callback));
		}

		public static void LaunchCoroutine(IEnumerator coroutine)
		{
			instance.StartCoroutine(coroutine);
		}

		private static IEnumerator CrtDelay(float seconds, [NotNull] Action callback)
		{
			// A non-positive delay runs the callback at once; because a coroutine runs to its
			// first yield inside StartCoroutine, this happens during the Delay call.
			if (seconds <= 0)
			{
				callback();
				yield break;
			}

			yield return GetWaitForSeconds(seconds);
			callback();
		}

		private static WaitForSeconds GetWaitForSeconds(float seconds)
		{
		    WaitForSeconds value;
			// The lookup uses an exact float key, so only values equal to a cached key reuse an
			// object.
			if (!cachedWaitForSeconds.TryGetValue(seconds, out value))
			    value = new WaitForSeconds(seconds);
			
			return value;
		}
	}
}
