/*
 * Skill behaviour holding a private serialized list of buffs for the owner, read through GetBuffs
 * and GetBuff<T> the same way as the other owner buff behaviours. The class has no setter for the
 * list, so it is filled from serialized data.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Buffs;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourOwnerBuffableBeforeAttack : SkillBehaviour
    {
        #region > Persistent Data

        [UnityEngine.SerializeField]
        private List<Buff>          buffs = new List<Buff>();

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourOwnerBuffableBeforeAttack"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourOwnerBuffableBeforeAttack() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        /// <summary>
        /// Yields each buff in order, or nothing when the list is null; the loop runs only when
        /// enumerated.
        /// </summary>
        public IEnumerable<Buff>   GetBuffs()
        {
            if (buffs == null)
            {
                yield break;
            }
            foreach (Buff buff in buffs)
            {
                yield return buff;
            }
        }

        /// <summary>
        /// The first buff assignable to T wins. Null entries are skipped, and null is returned when
        /// no buff matches.
        /// </summary>
        [CanBeNull]
        public T                                GetBuff<T>() where T : Buff
        {
            foreach (Buff buff in GetBuffs())
            {
                T comparedBuff = buff as T;
                if (comparedBuff != null)
                {
                    return comparedBuff;
                }
            }
            return null;
        }

        #endregion
    }
}
