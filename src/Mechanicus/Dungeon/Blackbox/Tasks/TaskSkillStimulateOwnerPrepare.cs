/*
 * Builds the targeting preview for the stimulate skill that affects only its caster. Initialize
 * caches the stimulate buff and its damage, movement-range and critical modifiers. Activate reads
 * those fields to queue a servoskull highlight and a three-line gain readout over the caster, then
 * unselects it. Deactivate queues the matching removal steps and reselects the caster, so Activate
 * relies on Initialize having filled the fields first.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Config;
using Mechanicus.Dungeon.Config;
using Mechanicus.Data.Constants;

using Sirenix.Serialization;
using Sirenix.Utilities;


using I2;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
  public class TaskSkillStimulateOwnerPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
  {
    private BuffStimulate buff;
    private AttributeDamage attrDamage;
    private AttributeMovementRangeMax attrMovement;
    private AttributeCritical attrCritical;

    public TaskSkillStimulateOwnerPrepare() { }

    public TaskSkillStimulateOwnerPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

    IEnumerator ITaskInitializable.Initialize()
    {
      buff = skill.Get<SkillBehaviourTargetBuffable>().GetBuff<BuffStimulate>();

      // Each modifier is matched against the three types in turn, and other types are skipped. A
      // repeat of a type overwrites the earlier one. A missing type leaves its field null, which
      // ShowUi dereferences.
      foreach(var attribute in buff.GetModifiers())
      {
        var tAttrDamage = attribute as AttributeDamage;
        if(tAttrDamage != null)
        {
          attrDamage = tAttrDamage;
          continue;
        }

        var tAttrMovement = attribute as AttributeMovementRangeMax;
        if(tAttrMovement != null)
        {
          attrMovement = tAttrMovement;
          continue;
        }

        var tAttrCritical = attribute as AttributeCritical;
        if(tAttrCritical != null)
        {
          attrCritical = tAttrCritical;
          continue;
        }
      }

      // Nothing is awaited; the fields are ready as soon as the loop ends.
      yield break;
    }

    public override void Activate()
    {
      base.Activate();

      ShowUi();

      // Queued after the preview, so the caster ends up unselected while its readout is up.
      AppendStep(new StepHUDINodeUnSelect(item));
    }

    public override void Deactivate()
    {
      base.Deactivate();

      HideUi();

      // Reselection is queued after the hide steps, reversing Activate's order.
      AppendStep(new StepHUDINodeSelect(item)); 
    }

    private void ShowUi()
    {
      AppendStep(new StepHUDINodeSelectServoskull(item));
      // Shows GetRawValue rather than GetValue. The readout gets -1 instead of a 1.5 like the
      // execute task, and HideUi force-hides it.
      AppendStep(
        new StepHUDINodeTextInfoShow(item, -1)
          .SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Damage, attrDamage.GetRawValue()), ColorConstant.upData)
          .SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Critical, attrCritical.GetRawValue()), ColorConstant.upData)
          .SetLine3(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Movement, attrMovement.GetRawValue()), ColorConstant.upData)
      );
    }

    private void HideUi()
    {
      AppendStep(new StepHUDINodeUnSelectServoskull(item));
      // Force-hides the readout that ShowUi opened with -1.
      AppendStep(new StepHUDINodeTextInfoForceHide(item));
    }
  }
}
