/*
 * Skill behaviour with a serialized buff list whose inspector note says the buffs are added to the
 * owner at initialization. This class itself only stores and exposes them, and its own Initialize
 * does nothing.
 */
using UnityEngine.Assertions;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Buffs;
using JetBrains.Annotations;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourOwnerBuffableInitialize : SkillBehaviour
    {
        #region > Persistent Data

        [InfoBox("Add buff to the owner at the initialization")]
        [SerializeField]
        private List<Buff>                  buffs                   = new List<Buff>();

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourOwnerBuffableInitialize"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourOwnerBuffableInitialize() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        /// <summary>
        /// Lazy iterator; an unset list produces an empty sequence instead of throwing.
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
        /// Scans GetBuffs in order and returns the first buff that casts to T, so a subclass
        /// instance also matches. Returns null when none does.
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
