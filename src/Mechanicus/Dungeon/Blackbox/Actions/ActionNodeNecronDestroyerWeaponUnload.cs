/*
 * Unloads a regular Necron destroyer's weapon with one game effect and one matching timeline step.
 * ActionNodeNecronDestroyerKilled builds the same pair directly.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronDestroyerWeaponUnload : ActionItem<NodeNecronDestroyer>
  {
    public ActionNodeNecronDestroyerWeaponUnload(NodeNecronDestroyer nodeDestroyer) : base(nodeDestroyer) { }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeNecronDestroyerWeaponUnload(item));
    }

    public override void ManageSteps()
    {
      AppendStep(new StepNodeNecronDestroyerWeaponUnload(item));
    }
  }
}
