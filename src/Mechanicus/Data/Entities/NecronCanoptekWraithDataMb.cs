/*
 * Binds NodeNecronCanoptekWraith to NecronCanoptekWraith through EntityDataMb, adding nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronCanoptekWraithDataMb : EntityDataMb<NodeNecronCanoptekWraith, NecronCanoptekWraith>
    {
        
    }
}
