/*
 * Rebuilds the swarm node's health pool from its scarab count. Max health becomes the model count
 * times scarabHealth, the node is healed by that same amount, and a HUD step shows the resulting
 * health and armor values.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.UI;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodeScarabSetMaxLife : ActionItem<NodeScarabs>
  {
    public ActionNodeScarabSetMaxLife(NodeScarabs nodeScarab) : base(nodeScarab)
    { }

    public override void ManageGameEffects()
    {
      // For example, 3 models with scarabHealth 10 give 30. With no models, the maximum becomes 0.
      int life = item.GetScarabModels().Count * item.data.scarabHealth;
      Apply(new GameEffectEntityLifeSetMax(
      item.data.life,
      EntityLife.TYPE.HEALTH, life));
      // Heals by the full new maximum rather than by only the missing amount.
      Apply(new GameEffectEntityLifeHeal(item.data.life, EntityLife.TYPE.HEALTH, life));
    }

    public override void ManageSteps()
    {
      // The values are read at build time, so they show the new pool only if the game effects were
      // applied first.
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
