namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// The execute task of a skill, set on the skill's behaviour.
    /// </summary>
    public interface ITaskNodeSkillableExecute : ITaskNodeSkillable
    {
    }
}
