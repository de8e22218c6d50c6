/*
 * Shows a damage-gain text over the Mechanicus units this canticle affects, with the amount read
 * from its BuffPlayerUpdateDamage buffs. Execute changes no stat itself and finishes with a 1.5
 * second wait.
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

public class TaskCanticleExecuteSecutorCommandDamage : TaskCanticleExecute
{

    public override IEnumerator Execute()
    {
        int nbValue = 0;
        foreach( BuffPlayer buff in canticle.GetBuffs( Faction.TYPE.MECHANICUS ) )
        {
            BuffPlayerUpdateDamage buffMove = buff as BuffPlayerUpdateDamage;
            // The last matching buff wins; if there is none, the text shows 0.
            if( buffMove != null ) nbValue = buffMove.damage;
        }

        // The candidates are all active, living Mechanicus units, filtered by canticle.IsValid.
        var controllables = SearchINodeControllableFactory.GetAllActiveAlive( DungeonManager.GetMechanicus().GetPlayer() );
        foreach( var controllable in controllables )
        {
            var hadEffect = canticle.IsValid( controllable );
            if( hadEffect )
                AppendStep( new StepHUDINodeTextInfoShow( controllable, 1.5f )
                .SetLine1( I2LocalizationManager.Format( I2.Loc.ScriptLocalization.Effects.HUD_Gain_Damage, nbValue ), ColorConstant.upData ) );
        }
        // A single wait follows every queued text.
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
