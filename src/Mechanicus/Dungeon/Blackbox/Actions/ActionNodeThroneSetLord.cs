/*
 * Assigns a lord, identified by a GUID, to a throne node through a single game effect. No steps
 * are queued, so this change has no animation or HUD update of its own.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using System;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeThroneSetLord : ActionItem<NodeThrone>
  {
    private Guid lordGuid;

    public ActionNodeThroneSetLord(NodeThrone nodeThrone, Guid lordGuid) : base(nodeThrone)
    {
      this.lordGuid = lordGuid;
    }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeThroneSetLord(item, lordGuid));
    }

    public override void ManageSteps() { }
  }
}
