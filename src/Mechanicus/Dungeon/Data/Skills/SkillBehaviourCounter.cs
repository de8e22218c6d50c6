namespace Mechanicus.Dungeon.Data.Skills
{
    /// <summary>
    /// Carries no data; its presence on a skill acts as a marker.
    /// </summary>
    public class SkillBehaviourCounter : SkillBehaviour
    {
        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourCounter"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourCounter() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        #endregion
    }
}
