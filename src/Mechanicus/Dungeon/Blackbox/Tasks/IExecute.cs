using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>Interface used for subtype on task => used by a factory typed.</summary>
    public interface IExecute<T>
    {
        /// <summary>
        /// Runs over several frames for a node of type T.
        /// </summary>
        IEnumerator Execute(T node);
    }
}
