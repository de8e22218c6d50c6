/*
 * Builds the paths a flying platform can follow from a scene hierarchy and tracks the current one
 * by index. Setup turns each child of pathContainer into a FlyingPlatformPath whose points are
 * that child's own children, in sibling order. The path list is not serialized, so Inject moves it
 * from the previous data object onto a freshly loaded one.
 */
namespace Mechanicus.Dungeon.Entities
{
    using Mechanicus.Data.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Saves;
    using Sirenix.OdinInspector;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    [Serializable]
    public class FlyingPlatformData : PlatformData<FlyingPlatformDataMb>
    {
        [NonSerialized, ShowInInspector] public List<FlyingPlatformPath> paths;
        public int path;
        public bool activateEveryFullTurn;

        public override void Setup(FlyingPlatformDataMb data)
        {
            base.Setup(data);
            
            this.paths = new List<FlyingPlatformPath>();
            // Starts with no current path, and the loop below picks the first container that has
            // at least one point. Example: containers with 0, 3 and 2 children give paths 0, 1 and
            // 2, with path = 1.
            this.path = -1;
            for (var i = 0; i < data.pathContainer.transform.childCount; i++)
            {
                var pathContainerName = new FlyingPlatformPath(i);
                var points = new List<Transform>();
                var pathContainer = data.pathContainer.transform.GetChild(i);
                for (var j = 0; j < pathContainer.childCount; j++)
                {
                    var child = pathContainer.GetChild(j);
                    if (j == 0 && this.path == -1)
                        this.path = i;
                    points.Add(child);
                }
                pathContainerName.SetPoints(points);
                
                this.paths.Add(pathContainerName);
            }

            this.activateEveryFullTurn = data.activateEveryFullTurn;
        }

        public void SetPath(FlyingPlatformPath path)
        {
            // IndexOf compares references here, so a path not taken from this list yields -1.
            this.path = this.paths.IndexOf(path);
        }
        public FlyingPlatformPath GetFirstPath()
        {
            // Ignores the current path index and requires at least one path in the list.
            return this.paths[0];
        }
        public FlyingPlatformPath GetPath()
        {
            return this.paths[this.path];
        }

        protected override void Inject(PlatformData<FlyingPlatformDataMb> oldObj, PlatformData<FlyingPlatformDataMb> newObj)
        {
            if(!(oldObj is FlyingPlatformData oldData))
                return;
            if(!(newObj is FlyingPlatformData newData))
                return;
            newData.paths = oldData.paths;
        }
    }
    
    [Serializable]
    public class FlyingPlatformPath
    {
        public int index;

        [ShowInInspector] private List<Transform> refPoints = new List<Transform>();
        [ShowInInspector] private List<Vector3> points = new List<Vector3>();

        public FlyingPlatformPath(int index)
        {
            this.index = index;
        }
        
        public void SetPoints(List<Transform> values)
        {
            // Keeps the transforms but copies their current world positions. Moving a point
            // afterwards does not change the stored Vector3 list.
            this.refPoints = values;
            foreach (var value in values)
                this.points.Add(value.position);
        }
        public List<Vector3> GetPoints()
        {
            return this.points;
        }
        public Vector3 GetFirstPoint()
        {
            return this.points[0];
        }
        public Vector3 GetLastPoint()
        {
            return this.points[this.points.Count - 1];
        }
    }

    public class FlyingPlatformPoint : MonoBehaviour
    {
    }
}
