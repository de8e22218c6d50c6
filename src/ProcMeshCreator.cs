using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

public class ProcMeshCreator : MonoBehaviour
{

    public  List<Vector2> areas = new List<Vector2>();

    /// <summary>
    /// All three child builders get the same areas list. Each component must exist in a child, or
    /// Start throws.
    /// </summary>
    void Start()
    {
        // Find the MeshCreator in the Prefab and let it create your Mesh
        GetComponentInChildren<RoomMeshArea>().Create(areas);
        GetComponentInChildren<RoomMeshWalls>().Create(areas);
        GetComponentInChildren<RoomMeshBorders>().Create(areas);
    }
}
