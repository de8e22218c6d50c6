/*
 * Queues the heavy destroyer's weapon-loading sequence after the base skill execution. The steps
 * are: centre the camera, start the noosphere sound snapshot, play the loading animation, wait 0.2
 * s, then show the loading text for 1.5 s. The load action itself sits between the text and a 1 s
 * wait. The loading-end animation, the snapshot stop and a 0.5 s wait close the sequence.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDestroyerHeavyWeaponLoadExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillDestroyerHeavyWeaponLoadExecute()
        { }

        public TaskSkillDestroyerHeavyWeaponLoadExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        { }

        public override IEnumerator Execute()
        {
            // Lets the base execution queue its steps first, so the loading sequence plays after
            // them.
            yield return base.Execute();
            
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2));
            AppendStep(new StepFmodEventInstanceStart(AssetLibrary.Get<SoundLibrary>().noosphereSnapshot, 2));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Loading_Weapon));
            AppendStep(new StepWait(0.2f));
            AppendStep(new StepHUDINodeTextInfoShow(item, 1.5f).SetLine1(I2LocalizationManager.Format(ScriptLocalization.HUD.LoadingWeapon), Color.white));

            // The item must be a NodeNecronDestroyerHeavy, otherwise the cast passes null to the
            // load action.
            AddAction(new ActionNodeNecronDestroyerHeavyWeaponLoad(item as NodeNecronDestroyerHeavy));
            
            AppendStep(new StepWait(1f));

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Loading_Weapon_End));
            // Stops the snapshot started at the top of the sequence. Its second argument is 1
            // here, while the start call passes 2.
            AppendStep(new StepFmodEventInstanceStop(AssetLibrary.Get<SoundLibrary>().noosphereSnapshot, 1));
            AppendStep(new StepWait(0.5f));
        }
    }
}
