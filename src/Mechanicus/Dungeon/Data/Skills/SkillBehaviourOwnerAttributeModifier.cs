/*
 * Skill behaviour holding an attribute container for the skill's owner. Initialize caches the
 * container's data before GetAttributes hands the container out.
 */
using UnityEngine.Assertions;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourOwnerAttributeModifier : SkillBehaviour
    {
        #region > Persistent Data

        [SerializeField]
        [InfoBox("Add buff to the owner at the initialization")]
        private AttributeContainer                      attributes                  = new AttributeContainer();

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourOwnerAttributeModifier"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourOwnerAttributeModifier() { }

        #endregion

        #region > Public Method

        protected override void Initialize()
        {
            attributes.CacheData();
        }

        /// <summary>
        /// Returns the container held by this behaviour, whose data Initialize cached.
        /// </summary>
        public AttributeContainer GetAttributes()
        {
            return attributes;
        }

        #endregion
    }
}
