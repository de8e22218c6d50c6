/*
 * Base for observable shapes: setting Offset, Range or Smoothness rebuilds the geometry and pushes
 * it to subscribers, and a new subscriber gets the current geometry at once.
 */
using System;
using UnityEngine;

namespace ZenveVik.Shape
{	
	public abstract class Shape : Subject<ShapeGeometry>
	{
		private Vector3 offset;
		private float range = 100;
		private float rangeMax = 100;
		private int smoothness = 24;

		protected abstract ShapeGeometry GetGeometry();
		public abstract Ray[] GetRays(Transform tr);

		public Vector3 Offset
		{
			get { return offset; }
			set { offset = value; NotifyShapeModification(); }
		}

		public float Range
		{
			get { return range; }
			set
			{
				if (value <= 0)
					return;

				// Clamped to RangeMax: with RangeMax 100, a value of 150 stores 100; zero or
				// negative values are ignored.
				range = (value < rangeMax) ? value : rangeMax;
				NotifyShapeModification();
			}
		}

		public float RangeMax
		{
			get { return rangeMax; }
			set
			{
				if (value <= 0)
					return;

				// Does not reclamp the current range or notify listeners.
				rangeMax = value;
			}
		}

		public int Smoothness
		{
			get { return smoothness; }
			set { smoothness = Mathf.Max(1, value); NotifyShapeModification(); }
		}

		public override void AddListener(Action<ShapeGeometry> listener, out IDisposable unsubscriber)
		{
			listener(GetGeometry());
			base.AddListener(listener, out unsubscriber);
		}

		protected void NotifyShapeModification()
		{
			if (!HasListeners())
				return;

			this.Notify(GetGeometry());
		}
	}
}
