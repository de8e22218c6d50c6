/*
 * Skill behaviour linking two skill assets, a base skill and a machine spirit skill, and holding
 * description entries of its own. The getters only hand out the serialized references; nothing
 * here switches between them. Initialize binds the descriptions to the skill that owns this
 * behaviour, not to either linked skill, so their values come from the owner.
 */
using ZenveVik.I2Localization;
using System.Collections.Generic;
using UnityEngine.Assertions;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourMachineSpirit : SkillBehaviour
    {
        #region > Persistent Data

        [SerializeField]
        private Skill                       baseSkill;

        [SerializeField]
        private Skill                       machineSpiritSkill;

        [SerializeField]
        [HideLabel]
        protected List<ILocalizable>         machineSpiritDescriptions;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourMachineSpirit"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourMachineSpirit() { }

        #endregion

        #region > Public Method

        protected override void Initialize()
        {
            if (machineSpiritDescriptions != null)
            {
                foreach (ILocalizable description in machineSpiritDescriptions)
                {
                    description.Initialize(skill);
                }
            }
        }

        public Skill GetBaseSkill()
        {
            return baseSkill;
        }

        public Skill GetMachineSpiritSkill()
        {
            return machineSpiritSkill;
        }

        /// <summary>
        /// Lazy iterator over the descriptions; an unset list yields an empty sequence rather than
        /// null.
        /// </summary>
        public IEnumerable<ILocalizable> GetDescription()
        {
            if (machineSpiritDescriptions == null)
            {
                yield break;
            }
            foreach (ILocalizable locItem in machineSpiritDescriptions)
            {
                yield return locItem;
            }
        }

        #endregion
    }
}
