/*
 * Base for projectile containers that face their destination and expose an arrival event to
 * subclasses. While it follows an anchor, it re-aims at the destination every LateUpdate.
 */
using UnityEngine;
using System;

namespace Mechanicus.Dungeon.Vfxs{
	public abstract class VFXProjectileContainer : VFXContainer {
		public event Action OnDestinationReached;

		public virtual void SetDestination(Vector3 destination) {
			transform.LookAt(destination);
		}

		protected void TriggerOnDestinationReached(){
			OnDestinationReached?.Invoke();
		}

		public virtual void Stop() {}

		protected override void UpdateStartTransform() {
			base.UpdateStartTransform();
			try {
				// Exceptions from re-aiming are ignored, so following continues.
				SetDestination(destination.Value);
			}catch(Exception e){}
		}
	}
}
