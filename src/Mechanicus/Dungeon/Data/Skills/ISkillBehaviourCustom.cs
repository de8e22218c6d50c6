namespace Mechanicus.Dungeon.Data.Skills
{
    /// <summary>
    /// A skill behaviour placed in the skill's custom list rather than in a fixed slot.
    /// </summary>
    public interface ISkillBehaviourCustom : ISkillBehaviour
    {
    }
}
