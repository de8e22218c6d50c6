/*
 * UI container listing its objects of type T and refreshing on request.
 */
using System.Collections.Generic;

namespace ZenveVik.Utils
{
    public interface IUiContainer<T>
    {
        IEnumerable<T> GetObjects();

        void Refresh();
    }
}
