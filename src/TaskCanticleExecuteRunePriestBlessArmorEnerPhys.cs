/*
 * Shows a two-line text over the Mechanicus units this canticle affects: energetic-armour gain on
 * the first line and physical-armour gain on the second. Each amount is read from the canticle's
 * Mechanicus buffs. Execute applies no stat itself and ends with a 1.5 second wait.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Linq;

public class TaskCanticleExecuteRunePriestBlessArmorEnerPhys : TaskCanticleExecute
{

    public override IEnumerator Execute()
    {
        int nbValueEner = 0;
        int nbValuePhys = 0;
        foreach( BuffPlayer buff in canticle.GetBuffs( Faction.TYPE.MECHANICUS ) )
        {
            BuffPlayerUpdateArmorEnergeticMax buffEner = buff as BuffPlayerUpdateArmorEnergeticMax;
            // Each buff is tested against both types, so one loop fills both values. The last
            // match of each type wins, and a type with no buff stays 0.
            if( buffEner != null ) nbValueEner = buffEner.armorEnergical;

            BuffPlayerUpdateArmorPhysicalMax buffPhys = buff as BuffPlayerUpdateArmorPhysicalMax;
            if( buffPhys != null ) nbValuePhys = buffPhys.armorPhysical;
        }

        // The candidates are all active, living units of the Mechanicus player; only those that
        // canticle.IsValid accepts get the two-line text.
        var controllables = SearchINodeControllableFactory.GetAllActiveAlive( DungeonManager.GetMechanicus().GetPlayer() );
        foreach( var controllable in controllables )
        {
            var hadEffect = canticle.IsValid( controllable );
            if( hadEffect )
                AppendStep( new StepHUDINodeTextInfoShow( controllable, 1.5f )
                .SetLine1( I2LocalizationManager.Format( I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Energ, nbValueEner ), ColorConstant.armorEnergetic )
                .SetLine2( I2LocalizationManager.Format( I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Physic, nbValuePhys ), ColorConstant.armorPhysical ) );
        }
        // The wait is queued once, after all the texts, before the coroutine yields
        // WaitUntilTimelineEmpty.
        AppendStep( new StepWait( 1.5f ) );
        yield return WaitUntilTimelineEmpty.Default;
    }

    public override ActionErrorConfig.ERROR CanExecute()
    {
        // This checks only that some target exists, not that either armour buff is present.
        if( GetMechanicusControllableTargets().Any() == false ) return ActionErrorConfig.ERROR.NO_TARGET_AVAILABLE;

        return ActionErrorConfig.ERROR.NONE;
    }
}
