/*
 * Base for skill behaviours: whether set up fresh or loaded, the skill is stored and the subclass
 * Initialize hook runs, and DidLoad forwards to an overridable hook.
 */
using InspectorAttributes;

namespace Mechanicus.Dungeon.Data.Skills
{
  /// <summary>
  /// A behaviour is a configuration a skill to works.
  /// </summary>
  [NodeStyle]
  public abstract class SkillBehaviour : ISkillBehaviour
  {
    protected ISkill skill;
    protected abstract void Initialize();

    #region IBehaviour
    ISkill ISkillBehaviour.GetSkill() => this.skill;
    void   ISkillBehaviour.Initialize(ISkill skill)
    {
      this.skill = skill;
      this.Initialize();
    }
    /// <summary>
    /// Does the same work as Initialize.
    /// </summary>
    void ISkillBehaviour.Load(ISkill skill)
    {
      this.skill = skill;
      this.Initialize();
    }
    protected virtual void DidLoad() { }

    void ISkillBehaviour.DidLoad()
    {
      this.DidLoad();
    }

    #endregion
  }
}
