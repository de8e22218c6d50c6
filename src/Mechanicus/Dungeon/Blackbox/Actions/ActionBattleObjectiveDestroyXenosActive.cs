/*
 * When the destroy-xenos objective becomes active, each remaining destroyable node gets a
 * highlight VFX step placed at its center point and scaled by its size. No game effects are
 * applied. The VFX object taken from each step is stored on the node's data, which is how the
 * matching deactivate action finds it again.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionBattleObjectiveDestroyXenosActive : ActionItem<ObjectiveDestroyXenos>
  {
    public ActionBattleObjectiveDestroyXenosActive(ObjectiveDestroyXenos objective) : base(objective)
    {
    }

    public override void ManageGameEffects()
    {
    }

    public override void ManageSteps()
    {
      // An objective with no remaining destroyables queues no steps.
      foreach (INodeDestroyable nodeDestroyable in item.GetRemainingDestroyables())
      {
        StepVFXPlay<VFX> vfxSequence = new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().highlightDestroyObjective, nodeDestroyable.GetCenterPosition());
        // A uniform scale, so a node of size 2 gives a scale of (2, 2, 2).
        vfxSequence.SetScale(Vector3.one * nodeDestroyable.GetSize());
        // The deactivate action reads this field to destroy the highlight.
        nodeDestroyable.Get().vfxDestroyObjective = vfxSequence.GetVfx();
        AppendStep(vfxSequence);
      }
    }
  }
}
