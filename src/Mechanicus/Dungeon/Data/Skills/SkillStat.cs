/*
 * Abstract base for one line of a skill's info stats, holding a localized name, a localized
 * description and an optional colour source. Initialize first calls the subclass's Setup, which
 * fills the three setuped fields, and then binds each non-null one to the skill. That order
 * matters because the objects do not exist before Setup. The getters return these objects, so they
 * are null until Initialize has run.
 */
using I2.Loc;
using Mechanicus.Data.Constants;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Skills
{
    public abstract class SkillStat
    {
        /// <summary>
        /// Whether the shown value is unchanged, raised or lowered relative to its raw value, as
        /// each subclass reports it.
        /// </summary>
        public enum STATE
        {
            NEUTRAL,
            BUFF,
            DEBUFF
        }

        protected ZenveVik.I2Localization.ILocalizable   setupedName;
        protected ZenveVik.I2Localization.ILocalizable   setupedDescription;
        protected ISkillStatColorable                           setupedColor;

        protected SkillStat() { }

        public void Initialize(ISkill skill)
        {
            Setup(skill);
            if (setupedName != null)
            {
                setupedName.Initialize(skill);
            }
            if (setupedDescription != null)
            {
                setupedDescription.Initialize(skill);
            }
            if (setupedColor != null)
            {
                setupedColor.Initialize(skill);
            }
        }

        protected abstract void Setup(ISkill skill);

        public abstract SkillStat.STATE GetState();

        public virtual DamageConstant.DAMAGE_TYPE GetDamageType()
        {
            return DamageConstant.DAMAGE_TYPE.NONE;
        }

        public ZenveVik.I2Localization.ILocalizable   GetName()
        {
            return setupedName;
        }

        public ZenveVik.I2Localization.ILocalizable   GetDescription()
        {
            return setupedDescription;
        }

        /// <summary>
        /// Returns null, not a default colour, when Setup assigned no colour source.
        /// </summary>
        public UnityEngine.Color?                           GetColor()
        {
            if (setupedColor == null)
            {
                return null;
            }
            return setupedColor.GetColor();
        }

        public virtual bool                                 AddPrefabStat()
        {
            return true;
        }
    }
}
