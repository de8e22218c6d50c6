/*
 * Loads a heavy Necron destroyer's weapon by pairing two parts built from the same node: a game
 * effect that changes the node's state, and a timeline step that plays the load.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronDestroyerHeavyWeaponLoad : ActionItem<NodeNecronDestroyerHeavy>
  {
    public ActionNodeNecronDestroyerHeavyWeaponLoad(NodeNecronDestroyerHeavy nodeDestroyer) : base(nodeDestroyer) { }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeNecronDestroyerHeavyWeaponLoad(item));
    }

    public override void ManageSteps()
    {
      AppendStep(new StepNodeNecronDestroyerHeavyWeaponLoad(item));
    }
  }
}
