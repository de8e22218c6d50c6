using JetBrains.Annotations;
using UnityEngine;

namespace ZenveVik.DelaunayDungeon
{
    public class Cell
    {
        private DelaunayGeneration delaunayGeneration;

        public Vector2 position;
        public int sizeX;
        public int sizeY;
        public Bounds bounds;
        private bool isStopped;

        private GameObject gameObject;
        
        public Cell(DelaunayGeneration delaunayGeneration, Vector2 position, int sizeX, int sizeY)
        {
            this.delaunayGeneration = delaunayGeneration;
            this.sizeX = sizeX;
            this.sizeY = sizeY;

            isStopped = false;
            UpdatePosition(position, this.sizeX, this.sizeY);
        }

        public void Reset()
        {
            isStopped = false;
        }

        public void UpdatePosition(Vector2 position, float sizeX, float sizeY)
        {
            this.position = position;
            bounds = new Bounds(position, new Vector3(sizeX, sizeY, 1f));
        }

        public bool Move(bool straightLine)
        {
            //if we are locked/stopped we barely ever need to recalculate anything we just stop completely
            if (isStopped)
            {
                return false;
            }

            var dir = Vector2.zero;
            foreach (var other in delaunayGeneration.GetAllCells())
            {
                if (other == this)
                {
                    continue;
                }

                //if we overlap one of our other cells then we should move
                if (!other.Contains(bounds))
                {
                    continue;
                }
                
                //as we are moving towards a cell we are overlapping stop it being stopped as it may be stopped...
                //as it may be stuck between all us and another cell
                other.isStopped = false;
                
                var wDir = (Vector3)(position - other.position);
                wDir.Normalize();
                // Cells at the same position get no direction from each other, so they push away
                // from the origin instead. A cell sitting at the origin still gets zero.
                if (wDir == Vector3.zero)
                {
                    wDir = position - Vector2.zero;
                    wDir.Normalize();
                }
                
                // A negative dot means this push would head back toward the origin, so it is
                // skipped and cells only spread outward.
                var wPower = Vector3.Dot(wDir, (Vector3) position); //how close are we to that position??
                if(wPower < 0f)
                {
                    if(wDir == Vector3.zero)
                    {
                        wDir = position - Vector2.zero;
                        wDir.Normalize();
                    }
                    else
                    {
                        //if we arent moving directly towards this cell but away...
                        //just stop...
                        continue;
                    }
                }

                //if the challange requires us to actually be moving in a straight line then only move on the y axis
                if(!straightLine)
                    dir.x += wDir.x;
                dir.y += wDir.y;
            }

            // Normalizing caps each step at one unit, and with no push the position stays.
            UpdatePosition(
                position + dir.normalized,
                sizeX,
                sizeY);

            // Stopped only when the new bounds overlap nothing. An overlapping neighbour clears
            // this again on its own move.
            isStopped = true;
            //if we are not overlapping any other cells then we are fine to stop and we must set ourselves to be stopped...
            foreach (var other in delaunayGeneration.GetAllCells())
            {
                if (other == this)
                    continue;
                if (Contains(other.bounds))
                {
                    isStopped = false;
                    break;
                }
            }

            // True means a step ran, even with no movement. False comes only when the cell was
            // already stopped.
            return true;
        }
        
        
        public bool Contains(Bounds b)
        {
            return bounds.Intersects(b);
        }
        
        public void RoundPosition()
        {
            // Bounds shrink by 0.1 so cells whose edges touch after rounding no longer count as
            // intersecting. For example, width-4 cells at x 0 and x 4 meet at 2, but once shrunk
            // they end at 1.95 and 2.05. sizeX itself stays whole.
            UpdatePosition(new Vector2(Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.y)), sizeX - 0.1f, sizeY - 0.1f);
        }

        public void SetGameObject(GameObject go)
        {
            gameObject = go;
        }

        [CanBeNull]
        public GameObject GetGameObject()
        {
            return gameObject;
        }

        public override string ToString()
        {
            return base.ToString() + " position:" + position;
        }
    }
}
