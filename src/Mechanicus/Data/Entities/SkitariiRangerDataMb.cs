/*
 * Binds a NodeSkitariiRanger placed in the scene to a SkitariiRanger entity, using the base
 * EntityDataMb behaviour unchanged.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Data.Constants;
using Sirenix.OdinInspector;
using UnityEngine.AI;
using Mechanicus.Dungeon.Blackbox.Tasks;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Entities;

using ZenveVik.Utils.YieldInstruction;

namespace Mechanicus.Data.Entities
{
    public class SkitariiRangerDataMb : EntityDataMb<NodeSkitariiRanger, SkitariiRanger>
    {
    }
}
