/*
 * When a heavy Necron destroyer node is killed, its weapon is unloaded. An unload game effect is
 * applied, and an unload step is queued ahead of the default killed steps. ManageGameEffects does
 * not call base, so the unload effect is the only game effect this action applies.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronDestroyerHeavyKilled : ActionINodeDestroyableKilledDefault
  {
    private readonly NodeNecronDestroyerHeavy nodeDestroyer;

    public ActionNodeNecronDestroyerHeavyKilled(NodeNecronDestroyerHeavy nodeDestroyer) : base(nodeDestroyer)
    { this.nodeDestroyer = nodeDestroyer; }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeNecronDestroyerHeavyWeaponUnload(nodeDestroyer));
    }

    public override void ManageSteps()
    {
      // Appended before base.ManageSteps, so the unload plays ahead of the inherited killed steps.
      AppendStep(new StepNodeNecronDestroyerHeavyWeaponUnload(nodeDestroyer));

      base.ManageSteps();
    }
  }
}
