using Mechanicus.ArkMechanicus;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public static class TaskSaveGame
    {
        public static void Save(SaveState.Data.TYPE type, int? index)
        {
            SaveState save = SaveManager.Get();

            if (save == null)
                return;

            SaveManager.Save(save, SaveState.SAVE_DATA.ARK_MECHANICUS, type, index);

            TaskExploSave.Save(save, type, index);
            TaskBattleSave.Save(save, type, index);
        }

        public static void Autosave()
        {
            if (!SaveManager.CanAutoSave())
                return;

            SaveState save = SaveManager.GetAutosaveState();
            SaveState current = SaveManager.Get();

            if (save == null || current == null)
                return;

            ArkMechanicusManager.AutosaveMeta(save);

            TaskExploSave.Save(save, SaveState.Data.TYPE.AUTOSAVE, save.data.index);
            TaskBattleSave.Save(save, SaveState.Data.TYPE.AUTOSAVE, save.data.index);
        }
    }
}
