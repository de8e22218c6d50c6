/*
 * At end of turn, deals the burn buff's damagePerTurn to the node carrying it. It uses the same
 * flow as the acid task, but with orange HUD text, fire VFX and a burn sound. A dead or
 * non-skillable node is skipped, and a 1.3 second wait is appended after the self-hit.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Config;
using UnityEngine;

public class TaskBuffBurnEndTurn : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<BuffBurn>
{
    public TaskBuffBurnEndTurn()
    {
    }
    
    public override IEnumerator Execute()
    {
        INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;
        INodeSkillable nodeSkillable = nodeBuffable as INodeSkillable;

        // nodeDestroyable is passed to Dead even when the node does not implement
        // INodeDestroyable; only the skillable cast is null-checked.
        if(nodeSkillable == null || SearchAllConstraints.Dead(nodeDestroyable)) 
        {
            yield break;
        }

        AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeBuffable.GetCenterPosition()));
        AppendStep(new StepHUDINodeTextInfoShow(nodeBuffable, 1.5f)
            .SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Skill.BurnBuff, new object[0]), new Color(0.89f, 0.54f, 0.1f)));
        AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().fireDamage, nodeBuffable.GetCenterPosition()));
        AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_Burn_Damage_2d"));
        
        TargetDestroyableInfo targetDestroyableInfo = new TargetDestroyableInfo(nodeSkillable, nodeDestroyable);
        // Both numeric arguments take damagePerTurn, so a damagePerTurn of 2 yields a single
        // 2-and-2 HEALTH damage entry for the hit.
        targetDestroyableInfo.OverrideDamages(new List<IHitInfoDamage>()
        {
            new HitInfoDamage(buff.damagePerTurn, buff.damagePerTurn,
                Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.HEALTH),
        });
        HitInfoFlatDamage hit = new HitInfoFlatDamage(targetDestroyableInfo);
        // Source and target are the same node, so the burn damages its own bearer.
        yield return Execute(new Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeSkillableHitFactory(nodeDestroyable, nodeDestroyable, hit));

        AppendStep(new StepWait(1.3f));
    }
}
