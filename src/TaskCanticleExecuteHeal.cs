using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

/// <summary>
/// Heals every valid Mechanicus destroyable by a fixed amount. It builds all heal hits first and
/// repairs afterwards, so the target search finishes before any health changes. Each target gets a
/// health hit of healPoints. Targets whose clamped values hold no HEALTH entry are skipped. A
/// two-second wait and an empty timeline end the effect.
/// </summary>
public class TaskCanticleExecuteHeal : TaskCanticleExecute
{
  public int healPoints;

  public TaskCanticleExecuteHeal()
  {
  }

  public override IEnumerator Execute()
  {
    List<RepairInfo> targets = new List<RepairInfo>();
    foreach (var target in GetMechanicusDestroyableTargets())
    {
      TargetDestroyableInfo targetInfo = new TargetDestroyableInfo(null, target.GridNode, target, new List<UnityEngine.Vector3>() { UnityEngine.Vector3.zero });
      targetInfo.SetResearcher(new Mechanicus.Dungeon.Data.Skills.SkillBehaviourTargetInfo());
      // Minimum and maximum are both healPoints, so the heal amount is fixed.
      targetInfo.OverrideDamages(new List<IHitInfoDamage>() { new HitInfoDamage(healPoints, healPoints, DamageConstant.DAMAGE_TYPE.HEALTH) });
      HitInfoHeal hitInfo = new HitInfoHeal(targetInfo);
      // Only hits whose clamped result still includes HEALTH lead to a repair.
      if (!((IHitInfo)hitInfo).GetClampedValues().ContainsKey(EntityLife.TYPE.HEALTH))
        continue;
      targets.Add(new RepairInfo() { hitInfo = hitInfo, target = target });
    }

    foreach (RepairInfo info in targets)
    {
      // Repairs run one after another, each waiting for its task.
      yield return Execute(new TaskINodeDestroyableRepair(info.target, info.hitInfo));
    }

    AppendStep(new StepWait(2f));
    yield return WaitUntilTimelineEmpty.Default;
  }

  /// <summary>
  /// Reports HP_ALREADY_FULL when the canticle's filter leaves no destroyable target. Current
  /// health is not read here.
  /// </summary>
  public override ActionErrorConfig.ERROR CanExecute()
  {
    if (!GetMechanicusDestroyableTargets().Any())
      return ActionErrorConfig.ERROR.HP_ALREADY_FULL;
    return ActionErrorConfig.ERROR.NONE;
  }

  /// <summary>
  /// Pairs a target with the heal hit built for it during collection.
  /// </summary>
  private struct RepairInfo
  {
    public INodeDestroyable target;
    public HitInfoHeal hitInfo;
  }
}
