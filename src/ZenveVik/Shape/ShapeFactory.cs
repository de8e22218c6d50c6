/*
 * Builds the Shape for the first shape interface the data implements, checked in circle, cone,
 * rectangle, ring, grid order.
 */
namespace ZenveVik.Shape
{
	public static class ShapeFactory
	{
		public static Shape Create(IShape data)
		{
			var circle = data as IShapeCircle;
			if (circle != null)
				return new ShapeCircle(circle);

			var cone = data as IShapeCone;
			if (cone != null)
				return new ShapeCone(cone);

			var rectangle = data as IShapeRectangle;
			if (rectangle != null)
				return new ShapeRectangle(rectangle);

			var ring = data as IShapeRing;
			if (ring != null)
				return new ShapeRing(ring);

			var grid = data as IShapeGrid;
			if (grid != null)
				return new ShapeGrid(grid);

			// Fallback: a circle of range 1 and smoothness 10 at the data's offset.
			return new ShapeCircle(data.GetOffset(), 1, 10);
		}
	}
}
