/*
 * Colour provider for a skill's heal stat. GetColor returns ColorConstant.health whatever the
 * skill or index holds, while Initialize stores the linked object cast to ISkill.
 */
using System;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using UnityEngine.Animations;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillStatColorTargetHeal : ISkillStatColorable
    {
        private ISkill skill;
        
        [UnityEngine.SerializeField]
        private int index;

        public SkillStatColorTargetHeal()
        {
        }
        
        public SkillStatColorTargetHeal(int index)
        {
            this.index = index;
        }

        void ISkillStatColorable.Initialize(object linkedObject)
        {
            skill = linkedObject as ISkill;
        }
        
        Nullable<UnityEngine.Color> ISkillStatColorable.GetColor()
        {
            return ColorConstant.health;
        }
    }
}
