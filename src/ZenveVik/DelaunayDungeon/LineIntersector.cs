using UnityEngine;

namespace ZenveVik.DelaunayDungeon
{
    public static class LineIntersector
    {
        /// <summary>
        /// True when the two segments cross, touching ends included. Segments that share an exact
        /// endpoint, and parallel ones, give false. k2/k1 and k0/k are the crossing points along
        /// each segment, and the sign checks test that both lie in 0..1 without dividing. For
        /// (0,0)-(2,2) against (0,2)-(2,0): k2 = -4, k1 = -8, k0 = -4, k = -8, both ratios are 0.5
        /// and the crossing is at (1,1).
        /// </summary>
        public static bool FasterLineSegmentIntersection(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
        {
            // Share same vertex ?
            if (p1 == p3 || p1 == p4)
                return false;
            if (p2 == p3 || p2 == p4)
                return false;

            Vector2 p2Offset = p2 - p1;

            Vector2 pAOffset = p3 - p4;
            Vector2 pBOffset = p1 - p3;

            float k2 = pAOffset.y * pBOffset.x - pAOffset.x * pBOffset.y;
            float k1 = p2Offset.y * pAOffset.x - p2Offset.x * pAOffset.y;
            float k0 = p2Offset.x * pBOffset.y - p2Offset.y * pBOffset.x;
            float k = p2Offset.y * pAOffset.x - p2Offset.x * pAOffset.y;

            bool result = true;

            // Zero means the lines are parallel, so collinear overlapping segments count as not
            // crossing.
            if (k1 == 0 || k == 0)
            {
                result = false;
            }
            else
            {
                if (k1 > 0)
                {
                    if (k2 < 0 || k2 > k1) { result = false; }
                }
                else if (k2 > 0 || k2 < k1) { result = false; }
                if (result && k > 0)
                {
                    if (k0 < 0 || k0 > k) { result = false; }
                }
                else if (k0 > 0 || k0 < k) { result = false; }
            }
            return result;
        }

        /// <summary>
        /// Check if the point P lie inside triangle A, B and C
        /// </summary>
        /// <param name="_p">Point to check if it lie inside triangle A B C</param>
        /// <param name="_a">Point for triangle A</param>
        /// <param name="_b">Point for triangle B</param>
        /// <param name="_c">Point for triangle C</param>
        /// <returns>true if point lie inside triangle A B C, false if not</returns>
        public static bool PointInTraingle(Vector2 _p, Vector2 _a, Vector2 _b, Vector2 _c)
        {
            // Points on an edge count as inside. A triangle whose three corners lie on one line
            // reports every point inside.
            if (SameSide(_p, _a, _b, _c) && SameSide(_p, _b, _a, _c) && SameSide(_p, _c, _a, _b))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Return true if 2 points belongs to the same side
        /// </summary>
        private static bool SameSide(Vector2 _p1, Vector2 _p2, Vector2 _a, Vector2 _b)
        {
            // With z at zero, only the z part of each cross product is non-zero, so the dot
            // product is the product of the two z values. Zero counts as the same side.
            Vector3 cp1 = Vector3.Cross(_b - _a, _p1 - _a);
            Vector3 cp2 = Vector3.Cross(_b - _a, _p2 - _a);
            Vector2 vec1 = new Vector2(cp1.x, cp1.z);
            Vector2 vec2 = new Vector2(cp2.x, cp2.z);

            if (Vector2.Dot(vec1, vec2) >= 0)
            {
                return true;
            }
            return false;
        }
    }
}
