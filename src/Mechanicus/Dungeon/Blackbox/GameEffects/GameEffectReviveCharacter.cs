/*
 * Brings a destroyed node back by first setting its health from its max health and then calling
 * Revive.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Data.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectReviveCharacter : GameEffect
    {
        private readonly INodeDestroyable nodeDestroyable;

        public GameEffectReviveCharacter(INodeDestroyable nodeDestroyable)
        {
            this.nodeDestroyable = nodeDestroyable;
        }

        public override void Apply()
        {
            EntityLife life = nodeDestroyable.GetLife();
            // Health is half the max, rounded down, and kept between 1 and the max: a max of 7
            // gives 3, and a max of 1 gives 0, which is raised to 1.
            int heal = Mathf.FloorToInt(life.GetMax(EntityLife.TYPE.HEALTH) / 2.0f);
            heal = Mathf.Clamp(heal, 1, life.GetMax(EntityLife.TYPE.HEALTH));
            life.Set(EntityLife.TYPE.HEALTH, heal);
            nodeDestroyable.Revive();
        }
    }
}
