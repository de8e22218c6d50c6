/*
 * Killing a scarab swarm node keeps the base killed game effects and steps, and adds only a HUD
 * unselect step after them. SetWalkable is not overridden here.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeScarabsKilled : ActionINodeDestroyableKilled
  {
    public ActionNodeScarabsKilled(NodeScarabs nodeDestroyable) : base(nodeDestroyable)
    { }

    public override void ManageSteps()
    {
      base.ManageSteps();
      AppendStep(new StepHUDINodeUnSelect(item));
    }
  }
}
