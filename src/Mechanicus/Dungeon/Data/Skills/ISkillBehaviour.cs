/*
 * A skill behaviour with initialize, load and after-load hooks, linked back to its skill.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
    public interface ISkillBehaviour
    {
        ISkill GetSkill();

        void Initialize(ISkill skill);
        
        void Load(ISkill skill);
        
        void DidLoad();
    }
}
