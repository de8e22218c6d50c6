/*
 * Skill behaviour carrying a localization term for the skill name and a list of localizable
 * description entries. Initialize binds every description entry to the owning skill, so entries
 * that format skill values need Initialize to have run before they are read. GetDescription then
 * streams the entries in list order.
 */
using ZenveVik.I2Localization;
using System.Collections.Generic;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourDescription : SkillBehaviour
    {
        #region > Persistent Data

        [ZenveVik.Utils.I2Localization.I2LocTermsPopup]
        public string                   skillName;

        [SerializeField]
        [HideLabel]
        protected List<ILocalizable>     skillDescriptions;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourDescription"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourDescription() { }

        #endregion

        #region > Public Method

        protected override void Initialize()
        {
            if (skillDescriptions != null)
            {
                foreach (ILocalizable description in skillDescriptions)
                {
                    description.Initialize(skill);
                }
            }
        }

        /// <summary>
        /// Iterator that yields nothing when the list is null. It runs only when enumerated, so it
        /// reflects the list's contents at that moment.
        /// </summary>
        public IEnumerable<ILocalizable> GetDescription()
        {
            if (skillDescriptions == null)
            {
                yield break;
            }
            foreach (ILocalizable locItem in skillDescriptions)
            {
                yield return locItem;
            }
        }

        #endregion
    }
}
