/*
 * Base for save sections: defaults for a new save, and a hook run after loading.
 */
namespace Mechanicus.Saves
{
    public abstract class SaveData
    {
        public abstract void SetDefaultValues();
        public abstract void DataLoaded();
    }
}
