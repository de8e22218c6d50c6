/*
 * Groups the battle save into a turn state and a node section. SetDefaultValues creates and
 * defaults both, DataLoaded forwards to each in turn, and GetDefault returns a fresh defaulted
 * instance.
 */
using System.Runtime.Serialization;

namespace Mechanicus.Saves
{
    public class SaveDataBattle : SaveData
    {
        public SaveDataBattleState state;

        public SaveDataBattleNode nodes;

        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context) { }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context) { }


        public override void SetDefaultValues()
        {
            state = new SaveDataBattleState();
            state.SetDefaultValues();

            nodes = new SaveDataBattleNode();
            nodes.SetDefaultValues();
        }

        public override void DataLoaded()
        {
            // Neither part is checked for null, so both must be present after loading.
            state.DataLoaded();
            nodes.DataLoaded();
        }

        public static SaveDataBattle GetDefault()
        {
            var result = new SaveDataBattle();
            result.SetDefaultValues();
            return result;
        }


    }
}
