using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>Useful interface for spawn and find things with a prefix.</summary>
    public interface INodeContainer
    {
        /// <summary>
        /// Holds nodes under one container transform.
        /// </summary>
        IEnumerable<Node> GetNodes();

        Transform GetContainer();

        void Add(Node node);
        
        void Remove(Node node);
    }
}
