/*
 * Binds NodeNecronCanoptekAcanthrite to NecronCanoptekAcanthrite through EntityDataMb and adds
 * nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronCanoptekAcanthriteDataMb : EntityDataMb<NodeNecronCanoptekAcanthrite,NecronCanoptekAcanthrite>
    {
        
    }
}
