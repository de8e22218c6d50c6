/*
 * Timeline step that records its creator and advances by frame delta through Execute. It reports
 * completion and is destroyed when done.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public interface IStep
    {
        // =============== METHODS ================

        void CreateBy(object creator);

        object GetCreator();

        bool IsCompleted();

        bool Execute(float deltaTime);

        void Destroy();
    }
}
