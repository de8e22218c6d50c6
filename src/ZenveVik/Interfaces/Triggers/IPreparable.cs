/*
 * Trigger contract with one parameterless Prepare call.
 */
namespace ZenveVik.Interfaces.Triggers
{
    public interface IPreparable
    {
        void Prepare();
    }
}
