/*
 * Shows a movement-gain text over the Mechanicus units this canticle affects. Execute changes no
 * stat itself: it reads the amount from the canticle's Mechanicus buffs, queues one text per unit
 * that canticle.IsValid accepts, then adds a 1.5 second wait.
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

public class TaskCanticleExecuteMove : TaskCanticleExecute
{

    public override IEnumerator Execute()
    {
        int nbValue = 0;
        foreach( BuffPlayer buff in canticle.GetBuffs( Faction.TYPE.MECHANICUS ) )
        {
            BuffPlayerUpdateMovement buffMove = buff as BuffPlayerUpdateMovement;
            // A later matching buff overwrites an earlier one, so the last
            // BuffPlayerUpdateMovement wins; if there is none, the text shows 0.
            if( buffMove != null ) nbValue = buffMove.movement;
        }

        // The display candidates are all active, living units of the Mechanicus player rather than
        // GetMechanicusControllableTargets, and IsValid filters them.
        var controllables = SearchINodeControllableFactory.GetAllActiveAlive( DungeonManager.GetMechanicus().GetPlayer() );
        foreach( var controllable in controllables )
        {
            var hadEffect = canticle.IsValid( controllable );
            if( hadEffect )
                AppendStep( new StepHUDINodeTextInfoShow( controllable, 1.5f )
                .SetLine1( I2LocalizationManager.Format( I2.Loc.ScriptLocalization.Effects.HUD_Gain_Movement, nbValue ), ColorConstant.upData ) );
        }
        AppendStep( new StepWait( 1.5f ) );
        yield return WaitUntilTimelineEmpty.Default;
    }

    public override ActionErrorConfig.ERROR CanExecute()
    {
        // The canticle is allowed whenever any target exists; nothing about movement is checked.
        if( GetMechanicusControllableTargets().Any() == false ) return ActionErrorConfig.ERROR.NO_TARGET_AVAILABLE;

        return ActionErrorConfig.ERROR.NONE;
    }
}
