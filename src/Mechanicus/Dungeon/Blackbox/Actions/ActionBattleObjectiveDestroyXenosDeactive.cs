/*
 * Reverses the activate action for each remaining destroyable node. It queues a step that hides
 * the node's HUD text info and, when a highlight VFX was stored on the node's data, a step that
 * destroys that VFX's game object. No game effects are applied.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionBattleObjectiveDestroyXenosDeactive : ActionItem<ObjectiveDestroyXenos>
  {
    public ActionBattleObjectiveDestroyXenosDeactive(ObjectiveDestroyXenos objective) : base(objective)
    {
    }

    public override void ManageGameEffects()
    {
    }

    public override void ManageSteps()
    {
      foreach (INodeDestroyable nodeDestroyable in item.GetRemainingDestroyables())
      {
        AppendStep(new StepHUDINodeTextInfoHide(nodeDestroyable));

        // Nodes that never had a highlight stored are skipped, so only the hide step is queued for
        // them.
        if (nodeDestroyable.Get().vfxDestroyObjective != null)
        {
          AppendStep(new StepGameObjectDestroy(nodeDestroyable.Get().vfxDestroyObjective.gameObject));
        }
      }
    }
  }
}
