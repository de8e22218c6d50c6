/*
 * Ends a canticle's effect. It first queues removal of the canticle from the battle data. It then
 * removes the canticle's buffs from the Mechanicus player and afterwards from the Necron player,
 * waiting for each buff removal task in turn.
 */
using System.Collections;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
  public class TaskCanticleDeactivate : TaskItem<Canticle>
  {
    public TaskCanticleDeactivate(Canticle canticle) : base(canticle)
    {
    }

    public override IEnumerator Execute()
    {
      AddAction(new ActionBattleCanticleRemove(BattleManager.battleData, item));
      foreach (var buff in item.GetBuffs(Faction.TYPE.MECHANICUS))
      {
        yield return Execute(new TaskNodePlayerBuffRemove(DungeonManager.GetMechanicus(), buff));
      }
      foreach (var buff in item.GetBuffs(Faction.TYPE.NECRON))
      {
        yield return Execute(new TaskNodePlayerBuffRemove(DungeonManager.GetNecron(), buff));
      }
    }
  }
}
