/*
 * Builds vertical wall quads along the open sides of a set of grid cells. The flow matches the
 * border mesh: Create sizes the buffers from GetNbMeshes, PaintArea calls DrawAreaSide for each
 * side with no orthogonal neighbour, and DrawAreaSide writes one quad at the sidesDrawn slot
 * before advancing it. Each wall rises from height 0 to 1 with its top edge leaning into the cell.
 * Create then stretches the object vertically by 5.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class RoomMeshWalls : MonoBehaviour
    {
        Mesh meshArea;

        List<Vector2> areas;
        /// <summary>
        /// Never cleared here, so a cell painted in an earlier Create call is skipped in later
        /// ones. It also stops a duplicated cell from being painted twice.
        /// </summary>
        List<Vector2> areasDrawn = new List<Vector2> { };

        /// <summary>
        /// Quad n owns vertices 4n..4n+3 and triangle entries 6n..6n+5.
        /// </summary>
        int sidesDrawn;

        Vector3[] vertices;
        int[] triangles;
        Vector3[] normals;
        Vector2[] uv;
        Color[] colors;

        /// <summary>
        /// Needs a MeshFilter on the same GameObject, and replaces the filter's mesh on every call.
        /// </summary>
        public void Create(List<Vector2> areas)
        {
            this.areas = areas;

            meshArea = new Mesh();
            GetComponent<MeshFilter>().mesh = meshArea;
            meshArea.name = "Walls";

            meshArea.Clear();

            int nbMeshes = GetNbMeshes();

            sidesDrawn = 0;
            vertices = new Vector3[nbMeshes * 4]; // 2 * 2 vertices per side forming a rectangle
            triangles = new int[nbMeshes * 6]; // 2 triangles per side which have 3 vertices
            normals = new Vector3[nbMeshes * 4];
            uv = new Vector2[nbMeshes * 4];
            colors = new Color[nbMeshes * 4];

            foreach (Vector2 area in areas)
                PaintArea(area);

            // Vertices go in before triangles because Unity checks triangle indices against the
            // vertex count.
            meshArea.vertices = vertices;
            meshArea.triangles = triangles;
            meshArea.normals = normals;
            meshArea.uv = uv;
            meshArea.uv2 = uv;
            meshArea.colors = colors;

            // Sets the local scale outright, replacing any earlier value. Walls one unit high
            // become five; the 0.1 horizontal insets are not scaled.
            transform.localScale = new Vector3(1,5,1);
        }
        
        /// <summary>
        /// Counts one quad per absent orthogonal neighbour, which matches what PaintArea draws for
        /// distinct cells. For cells (0,0) and (1,0), each has three open sides, giving 6 quads, 24
        /// vertices and 36 triangle entries.
        /// </summary>
        int GetNbMeshes()
        {
            int result = 0;

            foreach (var area in areas) {
                if (!areas.Contains(area + Vector2.up))
                    result++;
                if (!areas.Contains(area + Vector2.right))
                    result++;
                if (!areas.Contains(area + Vector2.down))
                    result++;
                if (!areas.Contains(area + Vector2.left))
                    result++;
            }

            return result;
        }
        
        /// <summary>
        /// Checks sides in the order up, right, down, left, so one cell's walls take consecutive
        /// slots.
        /// </summary>
        void PaintArea(Vector2 area)
        {
            if (areasDrawn.Contains(area)) {
                Debug.Log(area + " has already been drawn");
                return;
            }

            if (!areas.Contains(area + Vector2.up))
                DrawAreaSide(area, Vector3.forward);
            if (!areas.Contains(area + Vector2.right))
                DrawAreaSide(area, Vector3.right);
            if (!areas.Contains(area + Vector2.down))
                DrawAreaSide(area, Vector3.back);
            if (!areas.Contains(area + Vector2.left))
                DrawAreaSide(area, Vector3.left);

            areasDrawn.Add(area);
        }

        /// <summary>
        /// Bottom vertices 0 and 1 lie on the cell edge at height 0. Top vertices 2 and 3 sit at
        /// height 1, moved 0.1 into the cell across the edge and shifted along it according to each
        /// corner.
        /// </summary>
        void DrawAreaSide(Vector2 area, Vector3 side)
        {
            // The component across the edge stays 0.1 and gives the inward lean; the component
            // along the edge is rewritten for each corner.
            Vector2 defaultAdjust = new Vector2(0.1f, 0.1f);
            Vector2 adjusted = defaultAdjust;

            if (side == Vector3.forward) {
                vertices[sidesDrawn * 4] = new Vector3(area.x, 0, area.y + 1);
                vertices[sidesDrawn * 4 + 1] = new Vector3(area.x + 1, 0, area.y + 1);

                // With the side neighbour absent, the top end is inset 0.1 so it meets the slope
                // of the perpendicular wall. With it present, the inset is 0, and a present
                // diagonal then makes it -0.1, reaching past the edge end. The Abs test passes
                // only when the value is 0. A lone cell at (0,0) gets top corners (0.1,1,0.9) and
                // (0.9,1,0.9).
                adjusted.x = !areas.Contains(area + new Vector2(-1, 0)) ? defaultAdjust.x : 0;
                adjusted.x = Math.Abs(adjusted.x) < defaultAdjust.x && areas.Contains(area + new Vector2(-1, 1)) ? -defaultAdjust.x : adjusted.x;
                vertices[sidesDrawn * 4 + 2] = new Vector3(area.x + adjusted.x, 1, area.y + 1 - adjusted.y);

                adjusted.x = !areas.Contains(area + new Vector2(1, 0)) ? defaultAdjust.x : 0;
                adjusted.x = Math.Abs(adjusted.x) < defaultAdjust.x && areas.Contains(area + new Vector2(1, 1)) ? -defaultAdjust.x : adjusted.x;
                vertices[sidesDrawn * 4 + 3] = new Vector3(area.x + 1 - adjusted.x, 1, area.y + 1 - adjusted.y);
            }

            // Reset because the block above may have rewritten adjusted.x; each side needs its
            // across-edge component back at 0.1.
            adjusted = defaultAdjust;
            // Here adjusted.x is the inward lean and adjusted.y is the along-edge rule, applied at
            // the y and y+1 ends.
            if (side == Vector3.right) {
                vertices[sidesDrawn * 4] = new Vector3(area.x + 1, 0, area.y);
                vertices[sidesDrawn * 4 + 1] = new Vector3(area.x + 1, 0, area.y + 1);

                adjusted.y = !areas.Contains(area + new Vector2(0, -1)) ? defaultAdjust.y : 0;
                adjusted.y = Math.Abs(adjusted.y) < defaultAdjust.y && areas.Contains(area + new Vector2(1, -1)) ? -defaultAdjust.y : adjusted.y;
                vertices[sidesDrawn * 4 + 2] = new Vector3(area.x + 1 - adjusted.x, 1, area.y + adjusted.y);

                adjusted.y = !areas.Contains(area + new Vector2(0, 1)) ? defaultAdjust.y : 0;
                adjusted.y = Math.Abs(adjusted.y) < defaultAdjust.y && areas.Contains(area + new Vector2(1, 1)) ? -defaultAdjust.y : adjusted.y;
                vertices[sidesDrawn * 4 + 3] = new Vector3(area.x + 1 - adjusted.x, 1, area.y + 1 - adjusted.y);
            }

            adjusted = defaultAdjust;
            // Uses the same rule as the north wall, with the top edge leaning toward +z and the
            // diagonals (-1,-1) and (1,-1).
            if (side == Vector3.back) {
                vertices[sidesDrawn * 4] = new Vector3(area.x, 0, area.y);
                vertices[sidesDrawn * 4 + 1] = new Vector3(area.x + 1, 0, area.y);

                adjusted.x = !areas.Contains(area + new Vector2(-1, 0)) ? defaultAdjust.x : 0;
                adjusted.x = Math.Abs(adjusted.x) < defaultAdjust.x && areas.Contains(area + new Vector2(-1, -1)) ? -defaultAdjust.x : adjusted.x;
                vertices[sidesDrawn * 4 + 2] = new Vector3(area.x + adjusted.x, 1, area.y + adjusted.y);

                adjusted.x = !areas.Contains(area + new Vector2(1, 0)) ? defaultAdjust.x : 0;
                adjusted.x = Math.Abs(adjusted.x) < defaultAdjust.x && areas.Contains(area + new Vector2(1, -1)) ? -defaultAdjust.x : adjusted.x;
                vertices[sidesDrawn * 4 + 3] = new Vector3(area.x + 1 - adjusted.x, 1, area.y + adjusted.y);
            }

            adjusted = defaultAdjust;
            // Uses the same rule as the east wall, leaning toward +x, with the diagonals (-1,-1)
            // and (-1,1).
            if (side == Vector3.left) {
                vertices[sidesDrawn * 4] = new Vector3(area.x, 0, area.y);
                vertices[sidesDrawn * 4 + 1] = new Vector3(area.x, 0, area.y + 1);

                adjusted.y = !areas.Contains(area + new Vector2(0, -1)) ? defaultAdjust.y : 0;
                adjusted.y = Math.Abs(adjusted.y) < defaultAdjust.y && areas.Contains(area + new Vector2(-1, -1)) ? -defaultAdjust.y : adjusted.y;
                vertices[sidesDrawn * 4 + 2] = new Vector3(area.x + adjusted.x, 1, area.y + adjusted.y);

                adjusted.y = !areas.Contains(area + new Vector2(0, 1)) ? defaultAdjust.y : 0;
                adjusted.y = Math.Abs(adjusted.y) < defaultAdjust.y && areas.Contains(area + new Vector2(-1, 1)) ? -defaultAdjust.y : adjusted.y;
                vertices[sidesDrawn * 4 + 3] = new Vector3(area.x + adjusted.x, 1, area.y + 1 - adjusted.y);
            }

            // North and west walls lay out their vertices mirrored, so their winding is reversed
            // to face the same way as the side direction.
            bool mirrored = side == Vector3.forward || side == Vector3.left;
            triangles[sidesDrawn * 6 + 0] = sidesDrawn * 4 + 0;
            triangles[sidesDrawn * 6 + 1] = sidesDrawn * 4 + (mirrored ? 1 : 2);
            triangles[sidesDrawn * 6 + 2] = sidesDrawn * 4 + (mirrored ? 2 : 1);

            triangles[sidesDrawn * 6 + 3] = sidesDrawn * 4 + 2;
            triangles[sidesDrawn * 6 + 4] = sidesDrawn * 4 + (mirrored ? 1 : 3);
            triangles[sidesDrawn * 6 + 5] = sidesDrawn * 4 + (mirrored ? 3 : 1);

            // The normal is the side direction, pointing out of the cell across its open edge.
            normals[sidesDrawn * 4] = side;
            normals[sidesDrawn * 4 + 1] = side;
            normals[sidesDrawn * 4 + 2] = side;
            normals[sidesDrawn * 4 + 3] = side;

            // Each wall maps the full 0..1 texture range, with v running from bottom to top.
            uv[sidesDrawn * 4] = new Vector2(0, 0);
            uv[sidesDrawn * 4 + 1] = new Vector2(1, 0);
            uv[sidesDrawn * 4 + 2] = new Vector2(0, 1);
            uv[sidesDrawn * 4 + 3] = new Vector2(1, 1);

            Color color = Color.white;

            colors[sidesDrawn * 4] = color;
            colors[sidesDrawn * 4 + 1] = color;
            colors[sidesDrawn * 4 + 2] = color;
            colors[sidesDrawn * 4 + 3] = color;

            // Advancing last keeps every write in this call at the same slot.
            sidesDrawn++;
        }
    }
}
