/*
 * Lowers the swarm node's maximum health by one scarab's health. It then queues a HUD step
 * carrying the current and maximum values of health, physical armor and energetic armor.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.UI;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeScarabRemoveModelUpdateLife : ActionItem<NodeScarabs>
  {
    private GameObject scarabModel;

    public ActionNodeScarabRemoveModelUpdateLife(NodeScarabs nodeScarab) : base(nodeScarab)
    { }

    public override void ManageGameEffects()
    {
      // New max is the old max minus scarabHealth. For example, a max of 30 with scarabHealth 10
      // gives 20.
      Apply(new GameEffectEntityLifeSetMax(
      item.data.life,
      EntityLife.TYPE.HEALTH,
      item.data.life.GetMax(EntityLife.TYPE.HEALTH) - item.data.scarabHealth));
    }

    public override void ManageSteps()
    {
      // The values are read when the step is built, so they reflect the lowered maximum only if
      // ManageGameEffects ran first.
      AppendStep(new StepHUDINodeDestroyableHealthSet(
        item,
        item.data.life.Get(EntityLife.TYPE.HEALTH),
        item.data.life.GetMax(EntityLife.TYPE.HEALTH),
        item.data.life.Get(EntityLife.TYPE.ARMOR_PHYSICAL),
        item.data.life.GetMax(EntityLife.TYPE.ARMOR_PHYSICAL),
        item.data.life.Get(EntityLife.TYPE.ARMOR_ENERGETIC),
        item.data.life.GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));
    }
  }
}
