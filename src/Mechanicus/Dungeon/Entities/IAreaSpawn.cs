/*
 * A spawn area in the scene that exposes its GameObject, its coordinates and grid nodes, a
 * settable position beside a read-only base position, its info, and a reinforcement flag.
 */
using ZenveVik.PathFinding;
using JetBrains.Annotations;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface IAreaSpawn
    {
        GameObject GetGameObject();

        List<Vector3> GetCoordinates();

        List<GridNode> GetGridNodes();

        Vector3 Position { get; set; }

        Vector3 BasePosition { get; }

        AreaSpawnInfo GetInfo();

        bool IsForReinforcement();
    }
}
