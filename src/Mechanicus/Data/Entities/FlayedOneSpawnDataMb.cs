/*
 * Pairs NodeFlayedOneSpawn with FlayedOneSpawn through EntityDataMb, adding no behaviour of its
 * own.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class FlayedOneSpawnDataMb : EntityDataMb<NodeFlayedOneSpawn, FlayedOneSpawn>
    {
    }
}
