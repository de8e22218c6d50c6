/*
 * Carries out the stimulate skill on one chosen ally. The caster plays the praying animation, then
 * a 1.3 wait and a one-shot sound are queued. The buff VFX, the three-line gain readout and every
 * buff-add task go to the target given to the constructor. A closing wait is appended before
 * base.Execute is yielded, and the skill-end task is yielded after it.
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
  public class TaskSkillStimulateSelectExecute : TaskINodeSkillableSkillExecute
  {
    /// <summary>
    /// Set only by the three-argument constructor; the parameterless constructor leaves it null.
    /// Execute uses it for the VFX position, the readout and the buff target.
    /// </summary>
    private INodeControllable target;

    public TaskSkillStimulateSelectExecute() { }

    public TaskSkillStimulateSelectExecute(INodeSkillable nodeSkillable, ISkill skill, INodeControllable target) : base(nodeSkillable, skill) 
    {
      this.target = target; 
    }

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

      // The chosen target, not the caster, receives the buffs, while the animation and sound stay
      // on the caster.
      var buffable = target as INodeBuffable;
      var buffStimulate = skill.Get<SkillBehaviourTargetBuffable>().GetBuff<BuffStimulate>();

      // Read only for the readout. First throws if the stimulate buff lacks a modifier of that
      // type.
      var damageAttr = buffStimulate.GetModifiers().FilterCast<AttributeDamage>().First();
      var criticalAttr = buffStimulate.GetModifiers().FilterCast<AttributeCritical>().First();
      var movementAttr = buffStimulate.GetModifiers().FilterCast<AttributeMovementRangeMax>().First();

      AppendStep(
        new StepVFXPlay<VFX>(
          AssetLibrary.Get<VFXLibrary>().genericBuffAdded,
          target.GetCenterPosition()
        )
      );

      // Shows GetValue for 1.5, the same readout the all-allies and owner variants use.
      AppendStep(
        new StepHUDINodeTextInfoShow(target, 1.5f)
          .SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Damage, damageAttr.GetValue()), ColorConstant.upData)
          .SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Critical, criticalAttr.GetValue()), ColorConstant.upData)
          .SetLine3(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Movement, movementAttr.GetValue()), ColorConstant.upData)
      );

      // Adds every buff of the skill's buffable behaviour to the target, yielding each add task in
      // turn.
      foreach(var buff in skill.Get<SkillBehaviourTargetBuffable>().GetBuffs())
      {
        yield return Execute(new TaskINodeBuffableAdd(buffable, buff));
      }

      AppendStep(
        new StepWait(1.5f)
      );

      // The closing wait is appended before base.Execute is yielded, and the skill-end task is
      // yielded only after it.
      yield return base.Execute();
      yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
    }
  }
}
