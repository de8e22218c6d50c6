/*
 * Timeline step that gets a VFX instance from VFXManager when it is built, positions it and keeps
 * it inactive, then activates and plays it when the step starts. Builder methods set the parent,
 * scale and start delay before the step runs. With a transform origin, the position is read from
 * that transform at Start, so it follows wherever the transform has moved. A positive delay defers
 * Play through TimeManager, but Update returns true at once, so the timeline does not wait for the
 * effect.
 */
using ZenveVik.TimeManager;

using Mechanicus.ArkMechanicus.UI;

using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepVFXPlay<T> : StepItem<T> where T : VFX
	{
		private Transform originTransform;

		private Vector3 origin;
		private Vector3 direction;

		private float  delay;

		public StepVFXPlay(T vfx, Vector3 origin, Vector3 direction) : this(vfx, origin)
		{
			this.direction = direction;
		}

		public StepVFXPlay(T vfx, Vector3 origin) : base(vfx)
		{
			this.origin = origin;
			item = VFXManager.Get(vfx);
			item.SetPosition(origin, direction, true);
			item.gameObject.SetActive(false);
		}

		public StepVFXPlay(T vfx, Transform originTransform) : base(vfx)
		{
			this.originTransform = originTransform;
			item = VFXManager.Get(vfx);
			item.SetPosition(origin, direction, true);
			item.gameObject.SetActive(false);
		}

		public StepVFXPlay<T> SetParent(Transform parent)
		{
			item.transform.SetParent(parent);
			return this;
		}

		public T GetVfx()
		{
			return this.item;
		}

		public StepVFXPlay<T> SetScale(Vector3 scale)
		{
			item.transform.localScale = scale;
			return this;
		}

		public StepVFXPlay<T> SetDelay(float delay)
		{
			this.delay = delay;
			return this;
		}

		public override void Start()
		{
			if (originTransform != null)
			{
				origin = originTransform.position;
				item.SetPosition(origin, direction, true);
			}
			if (delay > 0)
			{
				TimeManager.Delay(delay, Play);
			}
			else
			{
				this.Play();
			}
		
		}

		private void Play()
		{
			item.gameObject.SetActive(true);
			VFXManager.Play(item, origin, direction);
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{

		}
	}
}
