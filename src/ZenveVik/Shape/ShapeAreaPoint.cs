/*
 * An area made of a single point; that point is both its center and its whole outline.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Shape
{
	public class ShapeAreaPoint : IShapeArea
	{
		public Vector3 point;
		private Vector3[] vertices = new Vector3[1];

		public ShapeAreaPoint(Vector3 point)
		{
			this.point = point;
			// Vector3 is copied, so later changes to point do not reach the outline.
			vertices[0] = point; 
		}

		IEnumerable<Vector3> IShapeArea.GetOutlineVertices()
		{
			return vertices;
		}

		Vector3 IShapeArea.GetCenter()
		{
			return point;
		}
	}
}
