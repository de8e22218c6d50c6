/*
 * Timeline step that plays a projectile container VFX from an origin point or transform toward a
 * destination, and can pass its progress on as named events to a source node. Start subscribes to
 * the container's destination, update and completion events before asking VFXManager to play it.
 * Reaching the destination fires eventNameDestinationReach on the source. Completion runs End,
 * which fires eventNameComplete, unsubscribes, stops the effect if asked and marks the step
 * finished, so Update keeps the timeline waiting until the container completes.
 */
using System;

using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;

using UnityEngine;

using JetBrains.Annotations;
using Object = UnityEngine.Object;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepVFXProjectileContainerPlay<T> : StepItem<T> where T : VFXProjectileContainer
	{
		private readonly INode source;

		private Transform originTransform;
		private Vector3 origin;

		private Transform destinationTransform;
		private Vector3 destination;

		private readonly string eventNameDestinationReach;
		private readonly string eventNameComplete;

		private bool isDestinationReached;

		private Action<T> updateCallback;

		private bool stopAtEnd;

		private Vector3? scale;

		/// <summary>
		/// The source must not be null whenever either event name is given, because the handlers
		/// call source.Get().
		/// </summary>
		public StepVFXProjectileContainerPlay(T vfx, INode source = null, INode target = null, [CanBeNull] string eventNameDestinationReach = null, [CanBeNull] string eventNameComplete = null) : base(vfx)
		{
			this.source = source;
			this.eventNameDestinationReach = eventNameDestinationReach;
			this.eventNameComplete = eventNameComplete;

			item = VFXManager.GetContainer(vfx);
		}

		public T GetVfx()
		{
			return this.item;
		}

		public StepVFXProjectileContainerPlay<T> SetPosition(Vector3 origin, Vector3 destination)
		{
			this.origin         = origin;
			this.destination    = destination;

			return this;
		}

		public StepVFXProjectileContainerPlay<T> SetPosition(Transform origin, Vector3 destination)
		{
			this.originTransform    = origin;
			this.destination        = destination;

			return this;
		}

		public StepVFXProjectileContainerPlay<T> SetUpdateCallback(Action<T> callback)
		{
			this.updateCallback = callback;

			return this;
		}

		public StepVFXProjectileContainerPlay<T> SetStopAtEnd()
		{
			this.stopAtEnd = true;

			return this;
		}

		public StepVFXProjectileContainerPlay<T> SetScale(Vector3 scale)
		{
			this.scale = scale;
			return this;
		}

		public override void Start()
		{
			item.OnDestinationReached += OnDestinationReached;
			if (this.updateCallback != null)
			{
				// The update handler is attached only when a callback was set, and End detaches it
				// under the same condition.
				item.OnUpdated += OnVfxUpdated;
			}

			item.OnCompleted += OnCompleted;

			if (destinationTransform != null)
			{
				destination = destinationTransform.position;
			}

			if (scale != null)
			{
				item.transform.localScale = scale.Value;
			}

			// A transform origin takes precedence over a Vector3 set through the other SetPosition
			// overload.
			if (originTransform != null)
			{
				VFXManager.PlayProjectileContainer(item, originTransform, destination);
			}
			else
			{
				VFXManager.PlayProjectileContainer(item, origin, destination);
			}

		}

		private void OnVfxUpdated(VFXContainer vfx)
		{
			updateCallback.Invoke(item);
		}

		public override bool Update(float deltaTime)
		{
			return isDestinationReached;
		}

		private void OnDestinationReached()
		{
			// The handler detaches itself, so the destination event is passed on only once.
			item.OnDestinationReached -= OnDestinationReached;
			if (eventNameDestinationReach != null)
			{
				source.Get().TriggerEvent(eventNameDestinationReach);
			}
		}

		private void OnCompleted()
		{
			End();
		}

		public override void End()
		{
			item.OnCompleted -= OnCompleted;
			if (eventNameComplete != null)
			{
				source.Get().TriggerEvent(eventNameComplete);
			}

			if (this.updateCallback != null)
			{
				item.OnUpdated -= OnVfxUpdated;
			}

			if (stopAtEnd)
			{
				item.Stop();
			}

			isDestinationReached = true;
		}
	}
}
