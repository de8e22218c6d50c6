/*
 * On an attack, deals the radium buff's damagePerAttack as health damage to the node carrying it,
 * through a self-hit task. The task appends no camera, text, VFX or wait steps. A node that is not
 * both skillable and destroyable, or is dead, is skipped.
 */
using System.Collections;
using System.Collections.Generic;

using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Config;

public class TaskBuffRadiumBulletsOnAttack : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<BuffRadiumBullets>
{
    public TaskBuffRadiumBulletsOnAttack()
    {
    }
    
    public override IEnumerator Execute()
    {
        var nodeSkillable = nodeBuffable as INodeSkillable;
        var nodeDestroyable = nodeBuffable as INodeDestroyable;
        // The log runs before the guard, so it is written even when no damage follows.
        Debug.Log("Damaging " + nodeBuffable);

        // Unlike the acid and burn tasks, this guard also null-checks nodeDestroyable before
        // calling Dead.
        if (nodeSkillable == null || nodeDestroyable == null || SearchAllConstraints.Dead(nodeDestroyable))
        {
            yield break;
        }

        TargetDestroyableInfo targetDestroyableInfo = new TargetDestroyableInfo(nodeSkillable, nodeDestroyable);
        // damagePerAttack fills both numeric arguments, so a value of 1 gives a single fixed
        // 1-and-1 HEALTH damage entry.
        targetDestroyableInfo.OverrideDamages(new System.Collections.Generic.List<IHitInfoDamage>()
        {
            new HitInfoDamage(buff.damagePerAttack, buff.damagePerAttack,
                Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.HEALTH),
        });
        HitInfoFlatDamage hit = new HitInfoFlatDamage(targetDestroyableInfo);
        // The node is both attacker and target, so its own attacks damage it.
        yield return Execute(new TaskINodeSkillableHitFactory(nodeDestroyable, nodeDestroyable, hit));
    }
}
