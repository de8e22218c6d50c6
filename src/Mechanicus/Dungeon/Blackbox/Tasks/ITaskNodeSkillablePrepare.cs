namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// The prepare task of a skill, set on the skill's behaviour.
    /// </summary>
    public interface ITaskNodeSkillablePrepare : ITaskNodeSkillable
    {
    }
}
