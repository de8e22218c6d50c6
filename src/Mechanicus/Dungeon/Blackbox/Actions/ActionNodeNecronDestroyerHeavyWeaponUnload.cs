/*
 * Unloads a heavy Necron destroyer's weapon with a matching effect-and-step pair.
 * ActionNodeNecronDestroyerHeavyKilled builds the same pair directly instead of using this class.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronDestroyerHeavyWeaponUnload : ActionItem<NodeNecronDestroyerHeavy>
  {
    public ActionNodeNecronDestroyerHeavyWeaponUnload(NodeNecronDestroyerHeavy nodeDestroyer) : base(nodeDestroyer) { }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeNecronDestroyerHeavyWeaponUnload(item));
    }

    public override void ManageSteps()
    {
      AppendStep(new StepNodeNecronDestroyerHeavyWeaponUnload(item));
    }
  }
}
