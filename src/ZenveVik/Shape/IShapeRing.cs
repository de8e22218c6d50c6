/*
 * Ring shape with range, thickness and an integer smoothness.
 */
namespace ZenveVik.Shape
{
    public interface IShapeRing : IShape
    {
        float GetRange();
        float GetThickness();
        int GetSmoothness();
    }
}
