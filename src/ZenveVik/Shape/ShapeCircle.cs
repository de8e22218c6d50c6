/*
 * Circle shape: builds a flat fan mesh of Smoothness points around Offset, casts Smoothness
 * horizontal rays from a transform, and tests points by distance.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
	public class ShapeCircle: Shape
	{
		public ShapeCircle(IShapeCircle data) : this(data.GetOffset(), data.GetRange(), data.GetSmoothness()) {}

		public ShapeCircle (Vector3 offset, float range, int smoothness)
		{
			Offset = offset;
			Range = range;
			RangeMax = range;
			Smoothness = smoothness;
		}

		protected override ShapeGeometry GetGeometry()
		{
			// Smoothness vertices and Smoothness - 2 fan triangles, three indices each.
			var geometry = new ShapeGeometry(Smoothness, (Smoothness - 2) * 3);

			float dgree = 0;
			for (int i = 0; i < Smoothness; i++)
			{
				float x = Offset.x + Range * Mathf.Cos(dgree * Mathf.Deg2Rad);
				float z = Offset.z + Range * Mathf.Sin(dgree * Mathf.Deg2Rad);

				geometry.vertices[i] = new Vector3(x, Offset.y, z);
				geometry.colors[i] = Color.white;

				dgree += 360.0f / Smoothness;
			}

			for (int i = 0; i < Smoothness - 2; i++)
			{
				geometry.triangles[3 * i] = 0;
				// All triangles share vertex 0, and i+2 comes before i+1, against the angle order;
				// for Smoothness 4 the indices are (0,2,1) and (0,3,2).
				geometry.triangles[3 * i + 1] = i + 2;
				geometry.triangles[3 * i + 2] = i + 1;
			}

			return geometry;
		}

		public override Ray[] GetRays(Transform tr)
		{
			Ray[] rays = new Ray[Smoothness];

			Vector3 origin = tr.position + tr.rotation * Offset;
			// Rays start at 180 degrees; with Smoothness 4 the local directions are -x, -z, +x and
			// +z.
			float dgree = 180;
			for (int i = 0; i < Smoothness; i++)
			{
				Vector3 direction = tr.rotation * new Vector3(Mathf.Cos(dgree * Mathf.Deg2Rad), 0, Mathf.Sin(dgree * Mathf.Deg2Rad)).normalized;
				Ray ray = new Ray(origin, direction);
				rays[i] = ray;

				dgree += 360.0f / Smoothness;
			}

			return rays;
		}

		public static bool InArea(IShapeCircle data, Vector3 center, Vector3 lookAt, Vector3 point)
		{
			// Uses full 3D distance from center; lookAt and the shape's offset play no part.
			var dist = Vector3.Distance(center, point);
			if (dist <= data.GetRange())
				return true;

			return false;
		}

		public ShapeDataCircle CreateData()
		{
			return new ShapeDataCircle(Offset, Range, Smoothness);
		}
	}
}
