/*
 * Flags a battle objective as completed when applied. Only isCompleted is set; isStarted is left
 * as it is.
 */
using Mechanicus.Data.Missions;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectObjectiveComplete : GameEffectItem<ObjectiveBattle>
    {
        public GameEffectObjectiveComplete(ObjectiveBattle objective) : base(objective)
        {
        }

        public override void Apply()
        {
            item.Data.isCompleted = true;
        }
    }
}
