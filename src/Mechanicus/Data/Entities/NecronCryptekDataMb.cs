/*
 * Binds NodeNecronCryptek to NecronCryptek through EntityDataMb, adding nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronCryptekDataMb : EntityDataMb<NodeNecronCryptek,NecronCryptek>
    {
        
    }
}
