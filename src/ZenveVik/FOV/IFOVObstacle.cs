/*
 * Lets an object say whether it blocks field of view.
 */
namespace ZenveVik.FOV
{
    public interface IFOVObstacle
    {
        bool IsBlockingFOV();
    }
}
