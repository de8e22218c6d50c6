/*
 * Carries out a skill that buffs every active, living allied techpriest of the caster's player. It
 * first queues a praying animation on the caster, a 1.3 wait and a one-shot sound. Then, for each
 * techpriest, it queues a buff VFX and a three-line gain readout, and yields a buff-add task for
 * each of the skill's buffs. A closing wait is appended before base.Execute is yielded, and the
 * skill-end task is yielded last.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.Linq;

using ZenveVik.AssetLibrary;

using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Config;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Data.Constants;

using Sirenix.Serialization;

using Sirenix.Utilities;

using I2;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
  public class TaskSkillStimulateAllExecute : TaskINodeSkillableSkillExecute
  {
    public TaskSkillStimulateAllExecute() { }

    public TaskSkillStimulateAllExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

    public override IEnumerator Execute()
    {
      AppendStep(
        new StepINodeAnimateStateFactory(
          item,
          NodeConfig.TRIGGER.Praying
        )
      );

      AppendStep(
        new StepWait(1.3f)
      );

      AppendStep(
        new StepFmodEventPlayOneShotAttached(
          "event:/UI/UI_ARMES_et_UTILITIES/M_UI_USE_NoiseReductor", 
          item.Get().gameObject
        )
      );

      var allies = SearchINodeControllableFactory.GetAllAllyActiveAlive(item.GetPlayer());
      // The three attributes below only feed the readout text. First throws if the stimulate buff
      // has no modifier of a given type, so that buff needs a damage, a critical and a
      // movement-range modifier.
      var buffStimulate = skill.Get<SkillBehaviourTargetBuffable>().GetBuff<BuffStimulate>();

      var damageAttr = buffStimulate.GetModifiers().FilterCast<AttributeDamage>().First();
      var criticalAttr = buffStimulate.GetModifiers().FilterCast<AttributeCritical>().First();
      var movementAttr = buffStimulate.GetModifiers().FilterCast<AttributeMovementRangeMax>().First();

      foreach(var ally in allies)
      {
        var buffable = ally as INodeBuffable;

        // Allies that are not techpriests get no VFX, no text and no buffs. The prepare task
        // filters its preview targets the same way.
        if(!(ally is NodeTechpriest)) continue;

        AppendStep(
          new StepVFXPlay<VFX>(
            AssetLibrary.Get<VFXLibrary>().genericBuffAdded,
            ally.GetCenterPosition()
          )
        );

        // Shows GetValue of each attribute for 1.5, where the prepare preview shows GetRawValue.
        AppendStep(
          new StepHUDINodeTextInfoShow(ally, 1.5f)
            .SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Damage, damageAttr.GetValue()), ColorConstant.upData)
            .SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Critical, criticalAttr.GetValue()), ColorConstant.upData)
            .SetLine3(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Movement, movementAttr.GetValue()), ColorConstant.upData)
        );

        // Adds every buff of the skill's buffable behaviour, not only the stimulate buff the text
        // describes. Each add task is yielded before the next ally's steps are appended.
        foreach(var buff in skill.Get<SkillBehaviourTargetBuffable>().GetBuffs())
        {
          yield return Execute(new TaskINodeBuffableAdd(buffable, buff));
        }
      }

      AppendStep(
        new StepWait(1.5f)
      );

      // base.Execute is yielded only after every step above has been appended, and the skill-end
      // task comes after it.
      yield return base.Execute();
      yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
    }
  }
}
