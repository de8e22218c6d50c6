/*
 * Pairs NodeNecronCtanFireballStatic with NecronCtanFireballStatic through EntityDataMb, adding no
 * behaviour of its own.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronCtanFireballStaticDataMb : EntityDataMb<NodeNecronCtanFireballStatic, NecronCtanFireballStatic>
    {
    }
}
