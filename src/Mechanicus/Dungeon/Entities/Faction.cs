/*
 * Defines a faction asset with a type, display text and a list of one-way relations to other
 * factions, which Compare looks up.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [CreateAssetMenu(menuName = "Faction")]
    public class Faction : SerializedScriptableObject
    {
        public enum TYPE
        {
            NEUTRAL,
            MECHANICUS,
            NECRON
        }
        
        public enum RELATION_TYPE
        {
            NONE,
            SAME,
            HOSTILE,
            NEUTRAL,
            FRIEND
        }

        [System.Serializable]
        public struct FactionRelation
        {
            public Faction otherFaction;
            public RELATION_TYPE relation;
        }

        public TYPE type;
        public string displayName;
        [TextArea(3, 5)] public string description;
        public FactionRelation[] relations;

        /// <summary>
        /// Returns the relation of the first entry whose otherFaction equals other, or NONE if
        /// there is no such entry; relations are one-way, and a faction compared with itself gives
        /// NONE unless it lists itself, since SAME is not inferred.
        /// </summary>
        public RELATION_TYPE Compare(Faction other)
        {
            foreach (var relation in relations)
            {
                if (relation.otherFaction == other)
                {
                    return relation.relation;
                }
            }
                
            return RELATION_TYPE.NONE;
        }
    }
}
