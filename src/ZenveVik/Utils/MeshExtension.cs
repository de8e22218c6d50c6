using UnityEngine;

namespace ZenveVik.Utils
{
    public static class MeshExtension
    {
        /// <summary>
        /// Reports whether a point lies on any triangle of a mesh. The triangles are moved into
        /// world space through container, and true is returned at the first triangle that passes.
        /// </summary>
        public static bool PointIsWithin(this Mesh mesh, Transform container, Vector3 point) {
            var pos = point;
            for (var i = 0; i < mesh.triangles.Length; i += 3) {
                var point1 = mesh.vertices[mesh.triangles[i]];
                var point2 = mesh.vertices[mesh.triangles[i + 1]];
                var point3 = mesh.vertices[mesh.triangles[i + 2]];
                
                // The vertices are local to container, so the point must be given in world space.
                point1 = container.TransformPoint(point1);
                point2 = container.TransformPoint(point2);
                point3 = container.TransformPoint(point3);
                if (!PointInTriangle(pos, point1, point2, point3)) continue;
                
                return true;
            }

            return false;
        }

        private static bool SameSide(Vector3 p1, Vector3 p2, Vector3 a, Vector3 b)
        {
            var cp1 = Vector3.Cross(b-a, p1-a);
            var cp2 = Vector3.Cross(b-a, p2-a);
            // Zero counts as the same side, so points exactly on an edge or vertex count as
            // inside.
            if(Vector3.Dot(cp1, cp2) >= 0) return true;
            return false;
        }
        
        private static bool PointInTriangle(Vector3 p, Vector3 a, Vector3 b, Vector3 c)
        {
            // The point must be on a's side of edge bc, b's side of edge ac and c's side of edge
            // ab.
            return SameSide(p, a, b, c) && SameSide(p, b, a, c) && SameSide(p, c, a, b);
        }
    }
}
