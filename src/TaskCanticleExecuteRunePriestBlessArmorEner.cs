/*
 * Shows an energetic-armour gain text over the Mechanicus units this canticle affects, taking the
 * amount from the canticle's BuffPlayerUpdateArmorEnergeticMax buffs. Execute applies nothing
 * itself and ends with a 1.5 second wait.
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

public class TaskCanticleExecuteRunePriestBlessArmorEner : TaskCanticleExecute
{

    public override IEnumerator Execute()
    {
        int nbValue = 0;
        foreach( BuffPlayer buff in canticle.GetBuffs( Faction.TYPE.MECHANICUS ) )
        {
            BuffPlayerUpdateArmorEnergeticMax buffMove = buff as BuffPlayerUpdateArmorEnergeticMax;
            // The last matching buff wins; if there is none, the text shows 0.
            if( buffMove != null ) nbValue = buffMove.armorEnergical;
        }

        // The candidates are all active, living units of the Mechanicus player, and
        // canticle.IsValid decides which of them get a text.
        var controllables = SearchINodeControllableFactory.GetAllActiveAlive( DungeonManager.GetMechanicus().GetPlayer() );
        foreach( var controllable in controllables )
        {
            var hadEffect = canticle.IsValid( controllable );
            if( hadEffect )
                AppendStep( new StepHUDINodeTextInfoShow( controllable, 1.5f )
                .SetLine1( I2LocalizationManager.Format( I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Energ, nbValue ), ColorConstant.armorEnergetic ) );
        }
        // The wait is queued once, after all the texts, before the coroutine yields
        // WaitUntilTimelineEmpty.
        AppendStep( new StepWait( 1.5f ) );
        yield return WaitUntilTimelineEmpty.Default;
    }

    public override ActionErrorConfig.ERROR CanExecute()
    {
        // The only requirement is that at least one target exists.
        if( GetMechanicusControllableTargets().Any() == false ) return ActionErrorConfig.ERROR.NO_TARGET_AVAILABLE;

        return ActionErrorConfig.ERROR.NONE;
    }
}
