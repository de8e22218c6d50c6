/*
 * A step that can also hand out another IStep through GetStep.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public interface IStepFactory : IStep
    {
        // =============== METHODS ================

        IStep GetStep();
    }
}
