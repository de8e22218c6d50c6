/*
 * Drives an Animator blend parameter for an idle state: each time the state's normalized time
 * passes a whole number it picks an index from a weight list, maps it to 0..1, and sets or tweens
 * the parameter there, playing the sound at that index if there is one. On its first entry each
 * instance takes the next of three weight presets from a shared static counter, so successive
 * instances cycle through them. The static isRandom and forceIndex switch every instance to one
 * fixed index.
 */
using System;
using System.Collections.Generic;
using ZenveVik.TimeManager;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Utils.StateMachine
{
	public class StateMachineNecronFlayedOneIdle : SerializedStateMachineBehaviour
	{
		public static bool isRandom = true;
		public static int forceIndex;

		public string blendParameterName;
		public float transtionDuration;
		public List<int> weights;
		private float	currentNormalizedTime;

		public event Action<int> OnPicked;
		
		private bool isInitialized;
		private int idleChoose;
		
		/// <summary>
		/// Shared by all instances and advanced 0, 1, 2, 0 by each instance's first entry.
		/// </summary>
		private static int currentIdle;

		[SerializeField] List<IFmodSoundObject> sfxs;
        
		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (!isInitialized)
			{
				idleChoose = currentIdle;

				if (idleChoose == 0)
				{
					weights = new List<int>
					{
						  90, 10
						, 0, 0, 0
					};
				}

				if (idleChoose == 1)
				{
					weights = new List<int>
					{
						 0,  0, 0
						,100, 0
					};
				}

				if (idleChoose == 2)
				{
					weights = new List<int>
					{
						 0, 0, 0, 0
						,100
					};
				}

				currentIdle++;
				if (currentIdle > 2)
					currentIdle = 0;

				isInitialized = true; // only do this once.
			}
			
			currentNormalizedTime = 0f;
			Pick(animator);
		}

		public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// Pick raises currentNormalizedTime by one, so after the pick on entry the next comes
			// at normalized time 1, then 2, and so on.
			if (stateInfo.normalizedTime >= currentNormalizedTime)
				Pick(animator);
		}

		void Pick(Animator animator)
		{
			if (weights == null)
			{
				animator.SetFloat(blendParameterName, 0);
				return;
			}

			var index = isRandom ? GetRandomIndex() : forceIndex;
			var percentage = 0f;

			if (weights.Count > 1)
				percentage = index / ((float)weights.Count-1);

			OnPicked?.Invoke(index);
			
			if (sfxs != null && index < sfxs.Count)
				PlaySfx(animator, sfxs[index]);
			
			if (transtionDuration > 0f)
			{
				// Stops any earlier blend tween of this instance before starting the next one.
				DOTween.Kill(this, false);
				DOTween.To(
						x => animator.SetFloat(blendParameterName, x),
						animator.GetFloat(blendParameterName),
						percentage,
						transtionDuration)
					.SetId(this);
			}
			else
				animator.SetFloat(blendParameterName, percentage);
			
			currentNormalizedTime++;
		}

		int GetRandomIndex()
		{
			int total = 0;

			foreach (var weight in weights)
				total += weight;

			// Range excludes total, so with weights 90, 10 the roll is 0..99: below 90 gives index
			// 0, 90 and up gives 1.
			var random = UnityEngine.Random.Range(0, total);
			var index = 0;
			var current = 0;

			foreach (var weight in weights)
			{
				if (current + weight > random)
					break;

				current += weight;
				index++;
			}

			return index;
		}

		void PlaySfx(Animator animator, IFmodSoundObject sfx)
		{
			if (sfx == null)
				return;

			if (sfx.GetDelay() > 0f)
				TimeManager.Delay(sfx.GetDelay(), () => { animator.gameObject.SafePlayOneShotAttached(sfx.GetFmodEventName()); });
			else
				animator.gameObject.SafePlayOneShotAttached(sfx.GetFmodEventName());
		}
	}
}
