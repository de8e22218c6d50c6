/*
 * Circle shape with a range and an integer smoothness.
 */
namespace ZenveVik.Shape
{
    public interface IShapeCircle : IShape
    {
        float GetRange();
        int GetSmoothness();
    }
}
