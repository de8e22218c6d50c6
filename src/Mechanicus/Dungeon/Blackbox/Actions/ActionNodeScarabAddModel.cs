/*
 * Attaches a scarab model to a scarab swarm node through a single game effect. ManageSteps is
 * empty, so this action queues no steps of its own.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeScarabAddModel : ActionItem<NodeScarabs>
  {
    private GameObject scarabModel;

    public ActionNodeScarabAddModel(NodeScarabs nodeScarab, GameObject scarabModel) : base(nodeScarab)
    { this.scarabModel = scarabModel; }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeScarabAddModel(item, scarabModel));
    }

    public override void ManageSteps()
    {
    }
  }
}
