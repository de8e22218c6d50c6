namespace Mechanicus.Dungeon.Timelines
{
    /// <summary>
    /// Anything a timeline can queue and run: every step, including step factories.
    /// </summary>
    public interface ITimelineable : IStep
    {
    }
}
