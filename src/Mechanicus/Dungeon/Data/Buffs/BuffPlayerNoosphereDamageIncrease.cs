/*
 * Player buff whose noosphere enter and exit tasks work with a generated damage-increase buff.
 * That buff carries both an energetic and a physical receive-damage increase of nbDamage. It is
 * built once and cached in a hidden serialized field.
 */
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerNoosphereDamageIncrease : BuffPlayer, IBuffTriggerNoosphereEnter, IBuffTriggerNoosphereExit {
        [SerializeField] private int nbDamage;

        [SerializeField, HideInInspector] private BuffDamageIncrease buff;

        public override object Clone() {
            BuffPlayerNoosphereDamageIncrease clone = (BuffPlayerNoosphereDamageIncrease)base.Clone();
            clone.nbDamage = nbDamage;
            return clone;
        }

        /// <summary>
        /// The buff is built only on the first call, with nbTurn -1 and this buff's guid. For
        /// example, nbDamage 2 yields one BuffDamageIncrease with two modifiers of 2. Changing
        /// nbDamage afterwards does not reach the cached buff.
        /// </summary>
        public IEnumerable<Buff> GetGeneratedBuffs() {
            if (buff == null) {
                buff = new BuffDamageIncrease();
                buff.SetGuid(GetGuid());
                buff.nbTurn = -1;
                buff.AddModifier(Attribute.CreateDefault<AttributeReceiveDamageEnergeticIncrease>(GetGuid(), nbDamage));
                buff.AddModifier(Attribute.CreateDefault<AttributeReceiveDamagePhysicalIncrease>(GetGuid(), nbDamage));
            }
            yield return buff;
        }

        public int GetNbDamage() {
            return nbDamage;
        }
        
        ITaskBuff IBuffTriggerNoosphereExit.GetTask() {
            return new TaskBuffPlayerNoosphereDamageIncreaseExit();
        }

        ITaskBuff IBuffTriggerNoosphereEnter.GetTask() {
            return new TaskBuffPlayerNoosphereDamageIncreaseEnter();
        }
    }
}
