/*
 * Abstract effect that tweens its transform linearly to a destination and raises
 * OnProjectileDestinationReached on a timer. Play runs the base start logic and then
 * LaunchProjectile. Because DefineEnd is emptied, End comes only from arrival, through
 * ProjectileEnd.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.TimeManager;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs{
	public abstract class VFXProjectile:VFX {
		public event Action<VFXProjectile> OnProjectileDestinationReached;

		public float speed=1;

		/// <summary>
		/// Stays at Vector3.zero if SetDestination is never called before Play.
		/// </summary>
		[HideInInspector] Vector3 destination;
		public float delayProjectileDestinationReach;
		public virtual void SetDestination(Vector3 destination){
			this.destination = destination;
			if (updateLockat)
				transform.LookAt(destination);
		}
    
		public override void Play(){
			base.Play();
			LaunchProjectile();
		}

		/// <summary>
		/// This method hides VFX.Play(float), which is not virtual. It waits with a Unity coroutine
		/// only when it is called through a VFXProjectile reference.
		/// </summary>
		public void Play(float delay){
			StartCoroutine(PlayWithDelay(delay));
		}

		IEnumerator PlayWithDelay(float delay) {
			yield return new WaitForSeconds(delay);
			Play();
		}

		/// <summary>
		/// A distance of 5 at speed 2 gives 2.5s. An extra delay of -0.5 fires the event at 2.0s,
		/// and the delay never goes below 0.
		/// </summary>
		protected virtual void LaunchProjectile(){
			// A speed of 0 is replaced by 0.01 so that the division cannot produce infinity.
			if (this.speed==0)
				this.speed = 0.01f;
			float distance=Vector3.Distance(transform.position, destination);
			float time = distance / speed;
			DOTween.To(() => transform.position, x => transform.position = x, destination, time).SetEase(Ease.Linear);
			float delay = Mathf.Max(0, time+ delayProjectileDestinationReach);
			ZenveVik.TimeManager.TimeManager.Delay(delay, ProjectileDestinationReached);
		}

		protected override void DefineEnd(){}

		protected virtual void ProjectileDestinationReached() {
			OnProjectileDestinationReached?.Invoke(this);
			ProjectileEnd();
		}
		protected virtual void ProjectileEnd(){
			End();
		}
}}
