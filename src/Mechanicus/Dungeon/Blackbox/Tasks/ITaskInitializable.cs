/*
 * An initialization step that runs as a coroutine and returns an IEnumerator.
 */
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskInitializable
    {
        IEnumerator Initialize();
    }
}
