/*
 * Heals a destroyable node by a fixed amount of health and plays camera, text and VFX steps for
 * it. It does nothing if the node is not an INodeDestroyable or is already at maximum health.
 * Otherwise it builds a heal hit and hands it to TaskINodeDestroyableRepair. It then waits for the
 * timeline to drain.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TaskBuffRepair<T> : TaskBuff<T>
    where T : Buff
{
    /// <summary>
    /// Any value given to the constructor replaces this default of 1.
    /// </summary>
    private int hpRestored = 1;
    public TaskBuffRepair(int hpRestored)
    {
        this.hpRestored = hpRestored;
    }

    public override IEnumerator Execute()
    {
        if (nodeBuffable is INodeDestroyable nodeDestroyable)
        {
            // A node already at full health gets no steps and no repair.
            if (nodeDestroyable.HasMaxHpHealth())
            {
                yield break;
            }

            this.AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeBuffable.GetCenterPosition(), 2f));
            // The amount is put into the localized text. With hpRestored = 3, the line shows the
            // repair name formatted with 3.
            this.AppendStep(new StepHUDINodeTextInfoShow(nodeBuffable, 2f).SetLine2(string.Format(ScriptLocalization.Skill.AutoRepairName, hpRestored), ColorConstant.health));
            this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().heal, nodeBuffable.GetCenterPosition()));

            Vector3 sparksPosition = nodeBuffable.GetCenterPosition();
            // The sparks play 1.1 units above the node's centre.
            sparksPosition.y += 1.1f;

            this.AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().repairSparks, sparksPosition));

            // The "as" cast yields null when the node does not implement INodeSkillable, and that
            // null is passed on as is.
            INodeSkillable nodeSkillable = nodeBuffable as INodeSkillable;
            TargetDestroyableInfo targetInfo = new TargetDestroyableInfo(nodeSkillable, nodeBuffable.GridNode, nodeDestroyable, new List<Vector3>() { Vector3.zero });
            targetInfo.SetResearcher(new SkillBehaviourTargetInfo());
            // Both values of the single health entry are set to hpRestored, so the heal is this
            // exact amount.
            targetInfo.OverrideDamages(new List<IHitInfoDamage>()
            {
                new HitInfoDamage(hpRestored, hpRestored,  DamageConstant.DAMAGE_TYPE.HEALTH)
            });

            IHitInfo hitInfo = new HitInfoHeal(targetInfo);

            // The early exit happens after the camera, text and VFX steps have been appended, so
            // those steps stay queued even though no repair runs.
            if (!hitInfo.GetClampedValues().ContainsKey(EntityLife.TYPE.HEALTH))
            {
                yield break;
            }

            yield return Execute(new TaskINodeDestroyableRepair(nodeDestroyable, (HitInfoHeal)hitInfo));
            this.AppendStep(new StepWait(1.5f));

            // Holds the task until every queued step, including the 1.5 second wait, has played.
            yield return WaitUntilTimelineEmpty.Default;
        }
    }
}
