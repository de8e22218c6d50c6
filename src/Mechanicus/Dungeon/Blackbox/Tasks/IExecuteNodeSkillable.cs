namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// The name TaskNodeInit gives the skillable handler; TaskNode looks it up as
    /// IExecuteINodeSkillable, so this extends it.
    /// </summary>
    public interface IExecuteNodeSkillable : IExecuteINodeSkillable
    {
    }
}
