/*
 * Object with a single parameterless Play call, named for animation events.
 */
namespace ZenveVik.Utils.Animations
{
    public interface IAnimationEventObject
    {
        void Play();
    }
}
