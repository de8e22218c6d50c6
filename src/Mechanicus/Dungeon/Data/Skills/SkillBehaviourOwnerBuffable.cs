/*
 * Skill behaviour listing buffs tied to the skill's owner in a public list. GetBuffs streams them
 * lazily and treats a null list as empty, and GetBuff<T> scans that stream for a typed match.
 */
using System.Collections.Generic;
using UnityEngine.Assertions;
using Mechanicus.Dungeon.Data.Buffs;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourOwnerBuffable : SkillBehaviour
    {
        #region > Persistent Data

        public List<Buff>          buffs = new List<Buff>();

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourOwnerBuffable"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourOwnerBuffable() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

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
        /// Returns the first buff in list order that is a T or derives from it. Null entries are
        /// skipped because the as cast yields null for them. When two buffs match, only the earlier
        /// is returned; when none match, the result is null.
        /// </summary>
        [CanBeNull]
        public T                   GetBuff<T>() where T : Buff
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
