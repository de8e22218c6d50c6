/*
 * Moves every scarab model of a swarm node to its slot. The anchor position is fixed when the
 * action is built. The steps come in two bulks: first each model is reparented to its slot
 * transform, then each model tweens to the anchor plus the slot's local offset over the given
 * duration.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeScarabRefreshPosition : ActionItem<NodeScarabs>
  {
    private float duration;
    private Vector3 scarabPosition;

    /// <summary>
    /// duration defaults to 0.5 and is passed to every tween.
    /// </summary>
    public ActionNodeScarabRefreshPosition(NodeScarabs nodeScarabs, float duration = 0.5f) : base(nodeScarabs)
    {
      this.duration = duration;
      // Uses the grid node's position only when both the grid node and its graph node exist;
      // otherwise the transform's current position is used. Because this runs in the constructor,
      // a later move is not reflected.
      if (nodeScarabs.GetINode().GridNode != null && nodeScarabs.GetINode().GridNode.graphNode != null)
      {
        scarabPosition = nodeScarabs.GetINode().GridNode.Position;
      }
      else
      {
        scarabPosition = nodeScarabs.transform.position;
      }
    }

    public override void ManageGameEffects() { }

    public override void ManageSteps()
    {
      var parent = new StepBulk();
      var child = new StepBulk();
      // index pairs the i-th slot with the i-th model. A missing model at an index would fail on
      // scarab.transform.
      int index = 0;
      foreach (NodeScarabsPosition position in item.GetPositions())
      {
        GameObject scarab = item.GetScarabModel(index);
        parent.AddStep(new StepTransformReparent(scarab.transform, position.position, true));
        // For example, anchor (4,0,2) plus slot local position (0.5,0,-0.5) gives (4.5,0,1.5).
        var finalPosition = scarabPosition + position.position.localPosition;
        child.AddStep(new StepTransformTweenTransform(scarab.transform, finalPosition, duration));
        index++;
      }

      // The reparent bulk is appended before the tween bulk, so all reparenting is ordered ahead
      // of all tweens.
      AppendStep(parent);
      AppendStep(child);
    }
  }
}
