/*
 * Reads a localization parameter from the buff of type T held by a skill's
 * SkillBehaviourTargetBuffable. It names the parameter from paramName and lets each subclass fill
 * in Value through SetData.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Skills
{
    public abstract class SkillI2LocTargetBuffable<T>: SkillI2LocDynamicValue where T: Buff
    {
        protected abstract void SetData([NotNull] T buff, ref I2LocParamValue data, ref string valueUsedForPlural);

        public override I2LocParamValue GetDynamicParam(ISkill skill, ref string valueUsedForPlural) {
            // The enum member's name becomes the parameter name, so DAMAGE yields "DAMAGE".
            // Renaming a member therefore changes the name that localized text must use.
            I2LocParamValue value = new I2LocParamValue {Name = paramName.ToString()};
            // At each missing link (no skill, no behaviour, or no buff of type T), the parameter
            // returns with only Name set and valueUsedForPlural untouched.
            if (skill == null)
                return value;
            SkillBehaviourTargetBuffable skillBehaviourTargetBuffable = skill.Get<SkillBehaviourTargetBuffable>();
            if (skillBehaviourTargetBuffable == null)
                return value;
            T buff = skillBehaviourTargetBuffable.GetBuff<T>();
            if (buff == null)
                return value;
            // By this point buff is non-null, which is what the NotNull contract on SetData relies
            // on.
            SetData(buff, ref value, ref valueUsedForPlural);
            return value;
        }
    }
}
