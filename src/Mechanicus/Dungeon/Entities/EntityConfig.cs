/*
 * Config asset, created from the Config/Entity menu, that holds three buff definitions set in the
 * inspector.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [CreateAssetMenu(menuName = "Config/Entity")]
    public class EntityConfig : SerializedScriptableObject
    {
        public BuffFlayedOneMovement buffFlayedOneMovement;
        public BuffFlayedOneBleedingTarget buffFlayedOneBleedingTarget;
        public BuffLychguardBerserk buffUpdateLychguardSpearBerserk;
    }
}
