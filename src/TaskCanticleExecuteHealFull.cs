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
/// Restores every valid, damaged Mechanicus destroyable to full health. For each target it builds a
/// health hit equal to the missing health and queues a repair. All hits are collected before any
/// repair runs, then each repair task runs in turn. The effect ends after a two-second wait and an
/// empty timeline. Undamaged targets, and hits whose clamped values hold no HEALTH entry, get no
/// repair.
/// </summary>
public class TaskCanticleExecuteHealFull : TaskCanticleExecute
{
  public TaskCanticleExecuteHealFull()
  {
  }

  public override IEnumerator Execute()
  {
    List<RepairInfo> targets = new List<RepairInfo>();
    foreach (var target in GetMechanicusDestroyableTargets())
    {
      // Missing health. For example, maximum 10 and current 7 gives 3, which is exactly the amount
      // needed to reach full.
      int val = target.GetLife().GetMax(EntityLife.TYPE.HEALTH) - target.GetLife().Get(EntityLife.TYPE.HEALTH);
      // An undamaged target needs no repair.
      if (val == 0)
        continue;
      TargetDestroyableInfo targetInfo = new TargetDestroyableInfo(null, target.GridNode, target, new List<UnityEngine.Vector3>() { UnityEngine.Vector3.zero });
      targetInfo.SetResearcher(new Mechanicus.Dungeon.Data.Skills.SkillBehaviourTargetInfo());
      // Minimum and maximum are both the gap, so the heal is exact.
      targetInfo.OverrideDamages(new List<IHitInfoDamage>() { new HitInfoDamage(val, val, DamageConstant.DAMAGE_TYPE.HEALTH) });
      HitInfoHeal hitInfo = new HitInfoHeal(targetInfo);
      if (!((IHitInfo)hitInfo).GetClampedValues().ContainsKey(EntityLife.TYPE.HEALTH))
        continue;
      targets.Add(new RepairInfo() { hitInfo = hitInfo, target = target });
    }

    foreach (RepairInfo info in targets)
    {
     yield return Execute(new TaskINodeDestroyableRepair(info.target, info.hitInfo));
    }

    AppendStep(new StepWait(2f));
    yield return WaitUntilTimelineEmpty.Default;
  }

  /// <summary>
  /// Reports HP_ALREADY_FULL only when no target passes the canticle's filter. Damage is checked
  /// only later, in Execute.
  /// </summary>
  public override ActionErrorConfig.ERROR CanExecute()
  {
    if (!GetMechanicusDestroyableTargets().Any())
      return ActionErrorConfig.ERROR.HP_ALREADY_FULL;
    return ActionErrorConfig.ERROR.NONE;
  }

  struct RepairInfo
  {
    public INodeDestroyable target;
    public HitInfoHeal hitInfo;
  }
}
