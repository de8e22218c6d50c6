/*
 * Bottom variant of the turret cross attack: its only code returns the VFX point name that the
 * base Attack passes to SingleShotInstant, so the gauss flayer shot leaves from that point.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;


namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronTurretCrossAttackBottom : ActionNodeNecronTurretCrossAttack
  {
    protected override string GetVfxPoint() {
      return "POINT_VFX_GAUSSFLAYER_BOTTOM";
    }
  }
}
