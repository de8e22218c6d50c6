/*
 * Skill behaviour holding the settings for a skill's info panel: an optional custom panel prefab,
 * display flags, its own description entries and a list of stats. Initialize binds each
 * description entry and each stat to the owning skill. For stats this runs SkillStat.Initialize,
 * which builds their name, description and colour objects. GetDescription streams the descriptions
 * afterwards.
 */
using System.Collections.Generic;
using ZenveVik.I2Localization;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourInfoDisplay : SkillBehaviour
    {
        #region > Persistent Data

        [AssetList(Path = "/Content/Prefabs/UI/Dungeon/Skills/Info", CustomFilterMethod = "HasUiSkillInfo")]
        public GameObject                   customSkillInfo;

        public bool                         displayUse;

        public bool                         useSkillDescription;

		public bool                         notUseInMeta = false;

        [SerializeField]
        [HideIf("useSkillDescription", true)]
        private List<ILocalizable>           skillDescriptions;

        public List<SkillStat>              stats = new List<SkillStat>();

        #endregion

        #region > Initialization

        /// <summary>
        /// Contructs a new instance of <see cref="SkillBehaviourInfoDisplay"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourInfoDisplay() { }

        #endregion

        #region > Utility

        /// <summary>
        /// Filter named as a string by the AssetList attribute, so only prefabs with a component
        /// implementing IUISkillInfo are offered. Renaming this method breaks that string
        /// reference.
        /// </summary>
        private bool HasUiSkillInfo(GameObject gameObject)
        {
            return gameObject.GetComponent<IUISkillInfo>() != null;
        }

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
            
            // Each SkillStat creates its display objects in Setup during Initialize, so without
            // this loop their name and description stay null.
            if (stats != null)
            {
                foreach (SkillStat stat in stats)
                {
                    stat.Initialize(skill);
                }
            }
        }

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
