/*
 * Binds NodeKataphron to Kataphron through EntityDataMb and adds nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class KataphronDataMb : EntityDataMb<NodeKataphron,Kataphron>
    {
        
    }
}
