/*
 * Flags a battle objective as started when applied. Only isStarted is set; isCompleted is left as
 * it is.
 */
using Mechanicus.Data.Missions;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectObjectiveStart : GameEffectItem<ObjectiveBattle>
    {
        public GameEffectObjectiveStart(ObjectiveBattle objective) : base(objective)
        {
        }

        public override void Apply()
        {
            item.Data.isStarted = true;
        }
    }
}
