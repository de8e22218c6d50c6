/*
 * Loads a regular Necron destroyer's weapon by applying the load game effect and queuing the
 * matching load step for the same node.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeNecronDestroyerWeaponLoad : ActionItem<NodeNecronDestroyer>
  {
    public ActionNodeNecronDestroyerWeaponLoad(NodeNecronDestroyer nodeDestroyer) : base(nodeDestroyer) { }

    public override void ManageGameEffects()
    {
      Apply(new GameEffectNodeNecronDestroyerWeaponLoad(item));
    }

    public override void ManageSteps()
    {
      AppendStep(new StepNodeNecronDestroyerWeaponLoad(item));
    }
  }
}
