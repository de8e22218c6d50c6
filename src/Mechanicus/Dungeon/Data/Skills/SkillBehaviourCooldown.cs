/*
 * Skill behaviour holding a serialized cooldown that defaults to 1. GetCooldown is virtual, so a
 * subclass can report an adjusted value, while GetRawCooldown always returns the stored field.
 */
using UnityEngine;
using UnityEngine.Assertions;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourCooldown : SkillBehaviour
    {
        #region > Persistent Data

        [SerializeField]
        protected int cooldown = 1;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourCooldown"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourCooldown() { }

        #endregion

        #region > Public Method

        /// <summary>
        /// No setup is needed, since the cooldown is read straight from serialized data.
        /// </summary>
        protected override void Initialize() { }

        public virtual int GetCooldown()
        {
            return cooldown;
        }

        public int GetRawCooldown()
        {
            return cooldown;
        }

        #endregion
    }
}
