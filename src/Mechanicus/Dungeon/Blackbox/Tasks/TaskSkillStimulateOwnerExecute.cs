/*
 * Carries out the stimulate skill on the caster itself. It queues a praying animation, a 1.3 wait
 * and a one-shot sound on the caster. Then it queues a buff VFX and a three-line gain readout at
 * the caster, and yields a buff-add task with the caster as target for each of the skill's buffs.
 * A closing wait is appended before base.Execute is yielded, and the skill-end task follows.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.Linq;

using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Config;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Data.Constants;

using Sirenix.Serialization;

using Sirenix.Utilities;

using Mechanicus.Dungeon.Data;
using I2;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
  public class TaskSkillStimulateOwnerExecute : TaskINodeSkillableSkillExecute
  {
    public TaskSkillStimulateOwnerExecute() { }

    public TaskSkillStimulateOwnerExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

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

      // The caster is both the skill user and the only buff target.
      var buffable = item as INodeBuffable;
      var buffStimulate = skill.Get<SkillBehaviourTargetBuffable>().GetBuff<BuffStimulate>();

      // These attributes only feed the readout. First throws InvalidOperationException if the
      // stimulate buff has no modifier of that type.
      var damageAttr = buffStimulate.GetModifiers().FilterCast<AttributeDamage>().First();
      var criticalAttr = buffStimulate.GetModifiers().FilterCast<AttributeCritical>().First();
      var movementAttr = buffStimulate.GetModifiers().FilterCast<AttributeMovementRangeMax>().First();

      AppendStep(
        new StepVFXPlay<VFX>(
          AssetLibrary.Get<VFXLibrary>().genericBuffAdded,
          item.GetCenterPosition()
        )
      );

      // Shows GetValue of each attribute for 1.5, while the prepare preview shows GetRawValue with
      // -1.
      AppendStep(
        new StepHUDINodeTextInfoShow(item, 1.5f)
          .SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Damage, damageAttr.GetValue()), ColorConstant.upData)
          .SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Critical, criticalAttr.GetValue()), ColorConstant.upData)
          .SetLine3(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Movement, movementAttr.GetValue()), ColorConstant.upData)
      );

      // Adds every buff of the skill's buffable behaviour, not only the stimulate buff the readout
      // describes. Each add task is yielded in turn.
      foreach(var buff in skill.Get<SkillBehaviourTargetBuffable>().GetBuffs())
      {
        yield return Execute(new TaskINodeBuffableAdd(buffable, buff));
      }

      AppendStep(
        new StepWait(1.5f)
      );

      // base.Execute is yielded after all steps above are appended, and the skill-end task only
      // after it.
      yield return base.Execute();
      yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
    }
  }
}
