/*
 * Removes one scarab model. A game effect detaches the model from the node. The steps stop the
 * first remaining scarab sound, when there is one, and then destroy the model's game object.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeScarabRemoveModel : ActionItem<NodeScarabs>
  {
    private GameObject scarabModel;

    public ActionNodeScarabRemoveModel(NodeScarabs nodeScarab, GameObject scarabModel) : base(nodeScarab)
    { this.scarabModel = scarabModel; }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeScarabRemoveModel(item, scarabModel));
    }

    public override void ManageSteps()
    {
      if (item.scarabsSFX.Count > 0)
      {
        // Stops the first entry in scarabsSFX. With an empty list, only the destroy step is
        // queued.
        AppendStep(new StepFmodEventInstanceStop(item.scarabsSFX[0], 1f));
        // Removed when the step is built, not when it runs, so each removal consumes exactly one
        // sound entry.
        item.scarabsSFX.RemoveAt(0);
      }
      AppendStep(new StepGameObjectDestroy(scarabModel));
    }
  }
}
