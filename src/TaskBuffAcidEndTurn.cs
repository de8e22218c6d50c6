/*
 * At end of turn, deals the acid buff's damagePerTurn to the node carrying it. If the node can use
 * skills and is not dead, the task appends camera, green HUD text, acid VFX and sound steps. It
 * then runs a hit task in which the node is both source and target, and appends a closing 1.3
 * second wait.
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

public class TaskBuffAcidEndTurn : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<BuffAcid>
{
    public TaskBuffAcidEndTurn()
    {
    }
    
    public override IEnumerator Execute()
    {
        INodeDestroyable nodeDestroyable = nodeBuffable as INodeDestroyable;
        INodeSkillable nodeSkillable = nodeBuffable as INodeSkillable;

        // The check covers only INodeSkillable, and nodeDestroyable goes straight to
        // SearchAllConstraints.Dead. A dead or non-skillable node gets neither the presentation
        // nor the damage.
        if (nodeSkillable == null || SearchAllConstraints.Dead(nodeDestroyable))
        {
            yield break;
        }

        AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeBuffable.GetCenterPosition()));
        AppendStep(new StepHUDINodeTextInfoShow(nodeBuffable, 1.5f)
            .SetLine2(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Skill.AcidBuff, new object[0]), new Color(0.12f, 0.80f, 0.12f)));
        AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().acidDamage, nodeBuffable.GetCenterPosition()));
        AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_Acid_Damage_2d"));
        
        TargetDestroyableInfo targetDestroyableInfo = new TargetDestroyableInfo(nodeSkillable, nodeDestroyable);
        // damagePerTurn goes into both numeric arguments with the HEALTH type, so a buff with
        // damagePerTurn 4 supplies 4 and 4 as the only damage entry for this hit.
        targetDestroyableInfo.OverrideDamages(new List<IHitInfoDamage>()
        {
            new HitInfoDamage(buff.damagePerTurn, buff.damagePerTurn,
                Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.HEALTH),
        });
        HitInfoFlatDamage hit = new HitInfoFlatDamage(targetDestroyableInfo);
        // yield return runs the hit task to completion before the wait below is appended, so the
        // pause follows the damage steps.
        yield return Execute(new Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeSkillableHitFactory(nodeDestroyable, nodeDestroyable, hit));

        AppendStep(new StepWait(1.3f));
    }
}
