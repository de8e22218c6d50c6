/*
 * Restores every valid, damaged Mechanicus destroyable to full health, then fills the cognition
 * gauge. The healing works like the full-heal canticle: it collects a hit equal to the missing
 * health for each target and only then runs the repairs in sequence. Cognition is then added in
 * the amount reported as empty, if that amount is above zero. The canticle is refused only when
 * the gauge is already full and no target passes the filter. Any other case is allowed, even if
 * one half has nothing to do.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

public class TaskCanticleExecuteHealFullCognitionFull : TaskCanticleExecute
{
  public TaskCanticleExecuteHealFullCognitionFull()
  {
  }

  public override IEnumerator Execute()
  {
    List<RepairInfo> targets = new List<RepairInfo>();
    foreach (var target in GetMechanicusDestroyableTargets())
    {
      // Missing health. For example, maximum 8 and current 5 gives 3, and a result of 0 skips the
      // target.
      int val = target.GetLife().GetMax(EntityLife.TYPE.HEALTH) - target.GetLife().Get(EntityLife.TYPE.HEALTH);
      if (val == 0)
        continue;
      TargetDestroyableInfo targetInfo = new TargetDestroyableInfo(null, target.GridNode, target, new List<UnityEngine.Vector3>() { UnityEngine.Vector3.zero });
      targetInfo.SetResearcher(new Mechanicus.Dungeon.Data.Skills.SkillBehaviourTargetInfo());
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

    // The empty amount is read again for the add. For example, if it returns 3, 3 tactical points
    // are added.
    if(SearchNodePlayerConstraints.GetEmptyCognition() > 0)
      yield return Execute(new TaskNodePlayerTacticalPointAdd(DungeonManager.GetMechanicus(), SearchNodePlayerConstraints.GetEmptyCognition()));
    AppendStep(new StepWait(2f));
    yield return WaitUntilTimelineEmpty.Default;
  }

  public override ActionErrorConfig.ERROR CanExecute()
  {
    bool cognitionFull = SearchNodePlayerConstraints.IsCognitionGaugeFull();
    bool hpToHeal = GetMechanicusDestroyableTargets().Any();
    // For example, a full gauge with one valid target returns NONE, and so does an open gauge with
    // no targets.
    if (cognitionFull && !hpToHeal)
      return ActionErrorConfig.ERROR.NO_TARGET_AVAILABLE;
    return ActionErrorConfig.ERROR.NONE;
  }

  struct RepairInfo
  {
    public INodeDestroyable target;
    public HitInfoHeal hitInfo;
  }
}
