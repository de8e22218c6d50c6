/*
 * Lowers the machine spirit of every machine-spirit item carried by the canticle's Mechanicus
 * targets by reduiceMachineSpirit. It then queues a floating text per target and a 1.5 second
 * wait. CanExecute allows the canticle only if some such item still has a spiritLevel above zero.
 */
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Data.Constants;

public class TaskCanticleExecuteReduiceMachineSpirit : TaskCanticleExecute
{

    /// <summary>
    /// This is the amount subtracted from each item's spiritLevel. The empty constructor leaves it
    /// at 0 unless it is assigned afterwards; at 0, Execute changes no level but still shows the
    /// texts.
    /// </summary>
    public int reduiceMachineSpirit;

    public TaskCanticleExecuteReduiceMachineSpirit()
    {
    }

    public override IEnumerator Execute()
    {
        foreach( INodeControllable controllable in GetMechanicusControllableTargets() )
        {
            foreach( IEquipment equipment in controllable.GetEquipedEquipments() )
            {
                EquipmentBehaviourMachineSpirit equipementMachineSpirit = equipment.Get<EquipmentBehaviourMachineSpirit>();
                if( equipementMachineSpirit != null )
                {
                    EquipmentBehaviourMachineSpiritData data = equipment.GetData<EquipmentBehaviourMachineSpiritData>();

                    // Clamp floors the result at 0 and caps it at the current level, so the level
                    // can never rise. For example, 5 minus 3 gives 2, 2 minus 3 gives 0, and an
                    // amount of -2 on 5 gives clamp(7, 0, 5) = 5.
                    data.spiritLevel = Mathf.Clamp( data.spiritLevel - reduiceMachineSpirit, 0, data.spiritLevel );
                }

            }

            // This text is queued for every target, including targets that carry no machine-spirit
            // equipment.
            AppendStep( new StepHUDINodeTextInfoShow( controllable, 1.5f )
                .SetLine1( I2LocalizationManager.Format( I2.Loc.ScriptLocalization.Effects.HUD_Reduice_Machine_Spirit ), ColorConstant.upData ) );

        }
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

                    // Any level above zero counts, even when reduiceMachineSpirit is 0.
                    if( data.spiritLevel > 0 )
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
