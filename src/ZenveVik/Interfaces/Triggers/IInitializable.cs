/*
 * Trigger contract with one parameterless Initialize call.
 */
namespace ZenveVik.Interfaces.Triggers
{
    public interface IInitializable
    {
        void Initialize();
    }
}
