/*
 * Shows a physical-armour gain text over the Mechanicus units this canticle affects, using the
 * amount from its BuffPlayerUpdateArmorPhysicalMax buffs. Execute changes no stat itself and ends
 * with a 1.5 second wait.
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

public class TaskCanticleExecuteSecutorCommandArmorPhys : TaskCanticleExecute
{

    public override IEnumerator Execute()
    {
        int nbValue = 0;
        foreach( BuffPlayer buff in canticle.GetBuffs( Faction.TYPE.MECHANICUS ) )
        {
            BuffPlayerUpdateArmorPhysicalMax buffMove = buff as BuffPlayerUpdateArmorPhysicalMax;
            // A later matching buff overwrites an earlier one; with no match, the text shows 0.
            if( buffMove != null ) nbValue = buffMove.armorPhysical;
        }

        // All active, living Mechanicus units are candidates, and canticle.IsValid picks which of
        // them show the text.
        var controllables = SearchINodeControllableFactory.GetAllActiveAlive( DungeonManager.GetMechanicus().GetPlayer() );
        foreach( var controllable in controllables )
        {
            var hadEffect = canticle.IsValid( controllable );
            if( hadEffect )
                AppendStep( new StepHUDINodeTextInfoShow( controllable, 1.5f )
                .SetLine1( I2LocalizationManager.Format( I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Physic, nbValue ), ColorConstant.armorPhysical ) );
        }
        // A single wait follows every queued text.
        AppendStep( new StepWait( 1.5f ) );
        yield return WaitUntilTimelineEmpty.Default;
    }

    public override ActionErrorConfig.ERROR CanExecute()
    {
        // The canticle is allowed whenever any target exists.
        if( GetMechanicusControllableTargets().Any() == false ) return ActionErrorConfig.ERROR.NO_TARGET_AVAILABLE;

        return ActionErrorConfig.ERROR.NONE;
    }
}
