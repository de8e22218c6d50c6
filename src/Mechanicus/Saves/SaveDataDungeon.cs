/*
 * Root of a dungeon save, made of map, state and team sections. SetDefaultValues builds each
 * section and runs its own defaults. DataLoaded forwards to map, state and team in that order, so
 * all three must be non-null. GetDefault gives a new instance with every section defaulted.
 */
using System.Runtime.Serialization;

namespace Mechanicus.Saves
{
    public class SaveDataDungeon : SaveData
    {
        public SaveDataDungeonMap map;

        public SaveDataDungeonState state;

        public SaveDataDungeonTeam team;

        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context) { }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context) { }

        public override void SetDefaultValues()
        {
            map = new SaveDataDungeonMap();
            map.SetDefaultValues();

            state = new SaveDataDungeonState();
            state.SetDefaultValues();

            team = new SaveDataDungeonTeam();
            team.SetDefaultValues();
        }

        public override void DataLoaded()
        {
            map.DataLoaded();
            state.DataLoaded();
            team.DataLoaded();
        }

        public static SaveDataDungeon GetDefault()
        {
            var result = new SaveDataDungeon();
            result.SetDefaultValues();
            return result;
        }
    }
}
