using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs{
	/// <summary>
	/// Abstract holder for a group of effects that subclasses register in InitializeVfx during
	/// Awake. It places and aims the container once, or follows a start Transform every LateUpdate
	/// while facing a fixed destination. Subclasses implement Play and report completion through
	/// TriggerOnCompleted. OnUpdated fires every frame from Update.
	/// </summary>
	public abstract class VFXContainer : MonoBehaviour {
		public event Action<VFXContainer> OnUpdated;
		public event Action OnCompleted;
		public event Action OnDestroyed;
		/// <summary>
		/// Filled only through AddVfx.
		/// </summary>
		List<VFX> vfxs = new List<VFX>();

		protected Transform startTransform;
		protected Vector3? destination;

		protected virtual void Awake(){
			InitializeVfx();
		}

		protected abstract void InitializeVfx();
    
		protected void AddVfx(VFX vfx) {
			vfxs.Add(vfx);
		}

		public void SetPosition(Vector3 position, Vector3 direction) {
			transform.position = position;
			transform.rotation = Quaternion.LookRotation(direction);
		}

		/// <summary>
		/// Stores the anchor and destination so that LateUpdate keeps moving the container to the
		/// anchor.
		/// </summary>
		public void SetPosition(Transform startTransform, Vector3 destination) {
			this.startTransform = startTransform;
			this.destination = destination;
			transform.position = startTransform.position;
		}

		protected virtual void Update(){
			OnUpdated?.Invoke(this);
		}

		/// <summary>
		/// Following happens only after this overload of SetPosition has been called. Running in
		/// LateUpdate picks up anchor movement made earlier in the same frame.
		/// </summary>
		protected virtual void LateUpdate(){
			if (startTransform!=null && destination!=null)
				UpdateStartTransform();
		}

		protected virtual void UpdateStartTransform() {
			transform.position = startTransform.position;
			transform.rotation = Quaternion.LookRotation(destination.Value - transform.position);
		}

		protected void TriggerOnCompleted() {
			OnCompleted?.Invoke();
		}

		[Button]
		public abstract void Play();

		public virtual void Destroy() {
			// Subscribers are notified before the GameObject is destroyed. Errors from the destroy
			// are logged and not rethrown.
			OnDestroyed?.Invoke();
			try {
				Destroy(gameObject);
			} catch (Exception e) {
				Debug.Log(e.Message);
			}
		}
	}
}
