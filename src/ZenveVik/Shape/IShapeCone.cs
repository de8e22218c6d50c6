/*
 * Cone shape with range, angle and a rotation offset.
 */
namespace ZenveVik.Shape
{
    public interface IShapeCone : IShape
    {
        float GetRange();
        float GetAngle();
        float GetRotationOffset();
    }
}
