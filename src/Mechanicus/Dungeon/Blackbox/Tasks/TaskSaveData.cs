using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSaveData<T> : ITaskSaveData
    {
        protected T item;

        protected TaskSaveData(T obj)
        {
            item = obj;
        }

        public void Save()
        {
            if (item == null)
                return;

            Setup();
        }

        protected abstract void Setup();
    }

    public class TaskSaveDataINode : TaskSaveData<INode>
    {
        public TaskSaveDataINode(INode obj) : base(obj) { }

        protected override void Setup()
        {
            item.Get().data.localEulerRotation = item.GetPivot().localEulerAngles;
        }
    }

    public static class TaskSaveNodeData
    {
        public static void Save(ISaveable saveable)
        {
            if (saveable == null)
                return;

            new TaskSaveDataINode(saveable as INode).Save();

            if (saveable is INodeSaveable)
            {
                ITaskSaveData task = (saveable as INodeSaveable).GetSaveTask();

                task?.Save();
            }
        }
    }
}
