/*
 * Reports whether any outline vertex of an area lies inside a shape, running the per-type InArea
 * test on each vertex; an empty outline yields false.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
	public static class ShapeUtils
	{
		public static bool InArea(IShape data, Vector3 center, Vector3 lookAt, IShapeArea shapeArea)
		{
			// Returns at the first vertex found inside; data matching none of the four shape
			// interfaces never returns true.
			foreach (var vertex in shapeArea.GetOutlineVertices())
			{
				// Circle

				var circle = data as IShapeCircle;
				if (circle != null && ShapeCircle.InArea(circle, center, lookAt, vertex))
					return true;

				// Cone

				var cone = data as IShapeCone;
				if (cone != null && ShapeCone.InArea(cone, center, lookAt, vertex))
					return true;

				// Rectangle

				var rectangle = data as IShapeRectangle;
				if (rectangle != null && ShapeRectangle.InArea(rectangle, center, lookAt, vertex))
					return true;

				// Ring

				var ring = data as IShapeRing;
				if (ring != null && ShapeRing.InArea(ring, center, lookAt, vertex))
					return true;
			}

			return false;
		}
	}
}
