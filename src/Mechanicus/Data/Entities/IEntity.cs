/*
 * A game entity that carries reference data, exposes its Unity component and grid node, resets and
 * refreshes, and spawns through an IEnumerator coroutine.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public interface IEntity
    {
        EntityDataBase RefData { get; set; }

        Component GetComponent();

        INode GetNode();

        void Reset();

        IEnumerator Spawn();

        void RefreshData();

        string GetName();

        EntityDataBase.TYPE GetEntityType();

        bool IsTroop();
    }
}
