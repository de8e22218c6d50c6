/*
 * Binds NodeNecronCanoptekSpider to NecronCanoptekSpider through EntityDataMb, adding nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronCanoptekSpiderDataMb : EntityDataMb<NodeNecronCanoptekSpider, NecronCanoptekSpider>
    {
        
    }
}
