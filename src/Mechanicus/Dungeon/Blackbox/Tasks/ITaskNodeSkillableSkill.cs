namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// A task that acts on one skill of one skillable node.
    /// </summary>
    public interface ITaskNodeSkillableSkill : ITaskNodeSkillable
    {
    }
}
