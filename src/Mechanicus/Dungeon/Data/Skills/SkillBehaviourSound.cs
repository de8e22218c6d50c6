/*
 * Skill behaviour storing four event reference strings, for selection, use, cancel and hover, each
 * picked in the inspector and null until set. The getters return them unchanged.
 * SkillSoundExtension reads the selection and use events through Skill.Get, so a null result there
 * can mean either that the behaviour is missing or that the field is unset.
 */
using UnityEngine.Assertions;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourSound : SkillBehaviour
    {
        #region > Persistent Data

        /// <summary>
        /// Null means no selection sound is configured, and callers receive null rather than an
        /// empty string.
        /// </summary>
        [SerializeField]
        [FmodOdinEventRef]
        private string                              selectionEvent              = null;

        [SerializeField]
        [FmodOdinEventRef]
        private string                              useEvent                    = null;

        [SerializeField]
        [FmodOdinEventRef]
        private string                              cancelEvent                 = null;

        [SerializeField]
        [FmodOdinEventRef]
        private string                              hoverEvent                  = null;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourSound"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourSound() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        public string GetSelectionEvent()
        {
            return selectionEvent;
        }

        public string GetUseEvent()
        {
            return useEvent;
        }

        public string GetCancelEvent()
        {
            return cancelEvent;
        }

        public string GetHoverEvent()
        {
            return hoverEvent;
        }

        #endregion
    }
}
