/*
 * Field-of-view source giving its owner and a set of unique nodes of type T.
 */
using System.Collections.Generic;

namespace ZenveVik.FOV
{
    public interface IFOVSource<T> where T : IFOVNode
    {
        IFOVOwner GetFOVOwner();
        HashSet<T> GetFOVSourceNodes();
    }
}
