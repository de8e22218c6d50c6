using UnityEngine.Assertions;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Skills
{
    /// <summary>
    /// Links a skill to its ISkillInfo; the inspector marks the field as required.
    /// </summary>
    public class SkillBehaviourInfo : SkillBehaviour
    {
        #region > Persistent Data

        [Required]
        public ISkillInfo                                   info;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourInfo"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourInfo() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        #endregion
    }
}
