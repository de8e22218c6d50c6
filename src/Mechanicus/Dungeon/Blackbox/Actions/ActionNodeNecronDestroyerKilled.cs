/*
 * Works like the heavy destroyer's killed action, but for the regular Necron destroyer. The
 * weapon-unload effect replaces the base game effects, and the unload step is queued before the
 * default killed steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronDestroyerKilled : ActionINodeDestroyableKilledDefault
  {
    private readonly NodeNecronDestroyer nodeDestroyer;

    public ActionNodeNecronDestroyerKilled(NodeNecronDestroyer nodeDestroyer) : base(nodeDestroyer) { this.nodeDestroyer = nodeDestroyer; }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeNecronDestroyerWeaponUnload(nodeDestroyer));
    }

    public override void ManageSteps()
    {
      // Appended first, so the unload plays before the inherited killed steps.
      AppendStep(new StepNodeNecronDestroyerWeaponUnload(nodeDestroyer));

      base.ManageSteps();
    }
  }
}
