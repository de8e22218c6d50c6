/*
 * Asset describing a player: its faction, exposed read-only, whether it is controllable, and an
 * external behaviour plus a behaviour tree reference.
 */
using BehaviorDesigner.Runtime;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [CreateAssetMenu(menuName = "Player")]
    public class Player : SerializedScriptableObject
    {
        [SerializeField] private Faction faction;

        public bool isControllable;
    
        [SerializeField] public ExternalBehavior externalBehaviour;
        [HideInInspector] public BehaviorTree behaviorTree;

        public Faction Faction => faction;
    }
}
