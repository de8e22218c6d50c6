/*
 * Rectangle shape with width, range and rotation offset.
 */
namespace ZenveVik.Shape
{
    public interface IShapeRectangle : IShape
    {
        float GetWidth();
        float GetRange();
        float GetRotationOffset();
    }
}
