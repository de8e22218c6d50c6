/*
 * Stores the team for a dungeon run as saved nodes, plus the available canticles and the used
 * ones. SetDefaultValues creates only mechanicusNodes and canticles, so canticlesUsed stays null
 * on a new instance.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Mechanicus.Data.Canticles;

namespace Mechanicus.Saves
{
    public class SaveDataDungeonTeam : SaveData
    {
        public List<SavedNode> mechanicusNodes;

        public List<Canticle> canticles;
        public List<Canticle> canticlesUsed;

        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context) { }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context) { }

        public override void SetDefaultValues()
        {
            mechanicusNodes = new List<SavedNode>();
            canticles = new List<Canticle>();
        }

        public override void DataLoaded()
        {

        }
    }
}
