/*
 * Fills the machine spirit of machine-spirit weapons carried by the canticle's Mechanicus targets.
 * Execute sets each qualifying item's spiritLevel to its maximum and swaps the skills bound to
 * that item through UpdateSkill. It then queues a floating text for each target, followed by one
 * skills-UI refresh and a 1.5 second wait. CanExecute allows the canticle only when at least one
 * equipped machine-spirit item sits below its capacity.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TaskCanticleExecuteMaxMachineSpirit : TaskCanticleExecute
{

    public override IEnumerator Execute()
    {
        foreach( INodeControllable controllable in GetMechanicusControllableTargets() )
        {
            foreach( IEquipment equipment in controllable.GetEquipedEquipments() )
            {
                EquipmentBehaviourMachineSpirit equipementMachineSpirit = equipment.Get<EquipmentBehaviourMachineSpirit>();
                EquipmentBehaviourSkillable skillable = equipment.Get<EquipmentBehaviourSkillable>();
                // An item qualifies only if it has both the machine-spirit and the skillable
                // behaviours and a main skill; any other item keeps its level and its skills.
                if( equipementMachineSpirit == null || skillable == null || skillable.GetMainSkill() == null ) continue;

                EquipmentBehaviourMachineSpiritData data = equipment.GetData<EquipmentBehaviourMachineSpiritData>();
                // The level jumps straight to the cap whatever it was before, so 1 of 4 becomes 4.
                data.spiritLevel = equipementMachineSpirit.GetMaxCapacity();

                foreach( var skill in controllable.GetEquipedSkills() )
                {
                    // A skill is swapped only if GetEquipment returns this exact item. Skills from
                    // other items on the same unit are skipped here and handled when their own
                    // item is visited.
                    if( skill.GetEquipment() != equipment ) continue;

                    var skillBehaviour = skill.Get<SkillBehaviourMachineSpirit>();
                    if( skillBehaviour == null ) continue;

                    skill.UpdateSkill( skillBehaviour.GetMachineSpiritSkill() );
                }

            }

            // This text is queued once per target, even when none of its equipment qualified.
            AppendStep( new StepHUDINodeTextInfoShow( controllable, 1.5f )
                .SetLine1( I2LocalizationManager.Format( I2.Loc.ScriptLocalization.Update1.Effects_All_Max_Machine_Spirit ), ColorConstant.upData ) );

        }
        // The refresh is queued after every target's skills have been updated, so it follows all
        // the UpdateSkill calls above.
        AppendStep( new StepUISkillsRefreshSkills() );
        AppendStep( new StepWait( 1.5f ) );
        yield return WaitUntilTimelineEmpty.Default;
    }

    public override ActionErrorConfig.ERROR CanExecute()
    {
        bool hasSkillToUpgrade = false;

        foreach( INodeControllable possibleTarget in GetMechanicusControllableTargets() )
        {
            foreach( IEquipment equipment in possibleTarget.GetEquipedEquipments() )
            {
                EquipmentBehaviourMachineSpirit behaviourSpirit = equipment.Get<EquipmentBehaviourMachineSpirit>();

                if( behaviourSpirit != null )
                {
                    EquipmentBehaviourMachineSpiritData data = equipment.GetData<EquipmentBehaviourMachineSpiritData>();

                    // Only a spiritLevel below capacity counts here; the skillable and main-skill
                    // conditions that Execute checks are not tested.
                    if( data.spiritLevel < data.GetMaxCapacity() )
                    {
                        hasSkillToUpgrade = true;
                        // This break leaves only the equipment loop; the check after the loop ends
                        // the target loop.
                        break;
                    }
                }

            }

            if( hasSkillToUpgrade ) break;
        }
        if( !hasSkillToUpgrade ) return ActionErrorConfig.ERROR.NO_TARGET_AVAILABLE;

        return ActionErrorConfig.ERROR.NONE;
    }
}
