/*
 * Defines empty generic bases for collectable tactical-point entities. The constraints tie each
 * data type to a node component that implements INodeTacticalPointCollectable.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Utils;
using UnityEngine;

namespace Mechanicus.Data.Entities {
    public abstract class EntityTacticalPointCollectableDataBase : EntityDataBase {

    }

    public abstract class EntityTacticalPointCollectable<T, U> : Entity<T, U> where T : EntityTacticalPointCollectableDataBase where U : Component, INodeTacticalPointCollectable {

    }
}
