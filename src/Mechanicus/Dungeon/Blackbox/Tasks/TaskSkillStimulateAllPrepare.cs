/*
 * Builds the targeting preview for the skill that stimulates all allied techpriests. Initialize
 * fills the state that the other methods read: the active, living allied techpriests of the
 * caster's player, the stimulate buff, and its damage, movement-range and critical modifiers.
 * Activate queues a servoskull highlight and a three-line gain readout over each cached target,
 * then unselects the caster. Deactivate queues the matching removal steps for the same list and
 * reselects the caster.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;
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
  public class TaskSkillStimulateAllPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
  {
    private BuffStimulate buff;
    private AttributeDamage attrDamage;
    private AttributeMovementRangeMax attrMovement;
    private AttributeCritical attrCritical;

    /// <summary>
    /// Starts empty, so ShowUi and HideUi queue nothing until Initialize replaces it.
    /// </summary>
    private List<INodeControllable> targets = new List<INodeControllable>();

    public TaskSkillStimulateAllPrepare() { }

    public TaskSkillStimulateAllPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

    IEnumerator ITaskInitializable.Initialize()
    {
      targets = 
        SearchINodeControllableFactory.GetAllAllyActiveAlive(item.GetPlayer())
          .ToList();
      // Keeps only techpriests, the same filter the execute task applies to its allies.
      targets.RemoveAll(a => !(a is NodeTechpriest));

      buff = skill.Get<SkillBehaviourTargetBuffable>().GetBuff<BuffStimulate>();

      // Each modifier is checked against the three types in turn, and any other type is ignored. A
      // later modifier of an already seen type replaces the earlier one. A type that never appears
      // leaves its field null, and ShowUi dereferences all three fields whenever there is a
      // target.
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

      // Nothing is awaited here; the body only fills fields before returning.
      yield break;
    }

    public override void Activate()
    {
      base.Activate();

      ShowUi();

      // The caster stays unselected while the preview is up, and Deactivate reselects it after
      // hiding the preview.
      AppendStep(new StepHUDINodeUnSelect(item));
    }

    public override void Deactivate()
    {
      base.Deactivate();

      HideUi();

      AppendStep(new StepHUDINodeSelect(item)); 
    }

    private void ShowUi()
    {
      foreach(var target in targets)
      {
        AppendStep(new StepHUDINodeSelectServoskull(target));
        // Shows GetRawValue, where the execute task shows GetValue. The readout gets -1 instead of
        // the 1.5 the execute task uses, and HideUi queues a force-hide for each target.
        AppendStep(
          new StepHUDINodeTextInfoShow(target, -1)
            .SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Damage, attrDamage.GetRawValue()), ColorConstant.upData)
            .SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Critical, attrCritical.GetRawValue()), ColorConstant.upData)
            .SetLine3(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Movement, attrMovement.GetRawValue()), ColorConstant.upData)
        );
      }
    }

    /// <summary>
    /// Walks the same targets list as ShowUi, so it removes the highlights and readouts that
    /// Activate added for those nodes.
    /// </summary>
    private void HideUi()
    {
      foreach(var target in targets)
      {
        AppendStep(new StepHUDINodeUnSelectServoskull(target));
        AppendStep(new StepHUDINodeTextInfoForceHide(target));
      }
    }
  }
}
