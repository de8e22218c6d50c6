/*
 * Builds one flat mesh of border strips at height 0 around the outline of a set of grid cells.
 * Create stores the cells and sizes every buffer from GetNbMeshes. PaintArea then visits each cell
 * and calls DrawAreaSide once for each side whose orthogonal neighbour is absent. DrawAreaSide
 * writes one quad at the slot held in sidesDrawn and then advances it, so the buffers must be
 * allocated and sidesDrawn reset before any painting starts. The filled buffers go to a new mesh
 * on the object's MeshFilter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class RoomMeshBorders : MonoBehaviour
    {
        Mesh meshArea;

        /// <summary>
        /// Cell coordinates, one entry per grid square. Neighbours are found with List.Contains,
        /// which compares exactly, so two cells count as adjacent only when their coordinates
        /// differ by exactly 1.
        /// </summary>
        List<Vector2> areas;
        /// <summary>
        /// Never cleared here, so it outlives a single Create call: a cell painted in an earlier
        /// call is skipped in later ones. It also keeps duplicate entries in areas from being
        /// painted twice.
        /// </summary>
        List<Vector2> areasDrawn = new List<Vector2> { };
        
        /// <summary>
        /// Index of the next quad to write. Quad n owns vertices 4n..4n+3 and triangle entries
        /// 6n..6n+5; for example, quad 2 writes vertices 8..11 and entries 12..17.
        /// </summary>
        int sidesDrawn;

        Vector3[] vertices;
        int[] triangles;
        Vector3[] normals;
        Vector2[] uv;
        Color[] colors;

        /// <summary>
        /// Needs a MeshFilter on the same GameObject. A new mesh is built on every call and
        /// replaces the filter's current one.
        /// </summary>
        public void Create(List<Vector2> areas)
        {
            this.areas = areas;
            
            meshArea = new Mesh();
            GetComponent<MeshFilter>().mesh = meshArea;
            meshArea.name = "Borders";

            meshArea.Clear();

            // The count has to be known before painting, because DrawAreaSide writes into
            // fixed-size arrays by slot index.
            int nbMeshes = GetNbMeshes();

            sidesDrawn = 0;
            vertices = new Vector3[nbMeshes * 4]; // 2 * 2 vertices per side forming a rectangle
            triangles = new int[nbMeshes * 6]; // 2 triangles per side which have 3 vertices
            normals = new Vector3[nbMeshes * 4];
            uv = new Vector2[nbMeshes * 4];
            colors = new Color[nbMeshes * 4];

            // Cells are painted in list order, so quads fill the buffers from slot 0 in that same
            // order.
            foreach (Vector2 area in areas)
                PaintArea(area);

            // Vertices are assigned before triangles because Unity checks triangle indices against
            // the current vertex count. The second UV channel reuses the same array.
            meshArea.vertices = vertices;
            meshArea.triangles = triangles;
            meshArea.normals = normals;
            meshArea.uv = uv;
            meshArea.uv2 = uv;
            meshArea.colors = colors;
        }

        /// <summary>
        /// Walks every cell. Each absent orthogonal neighbour adds one, and each absent diagonal at
        /// either end of that side adds one more. The total sets the size of every buffer in
        /// Create.
        /// </summary>
        int GetNbMeshes()
        {
            int result = 0;

            foreach(var area in areas) {
                if (!areas.Contains(area + Vector2.up)) {
                    result++;
                    if(!areas.Contains(area + new Vector2(-1,1)))
                        result++;
                    if (!areas.Contains(area + new Vector2(1, 1)))
                        result++;
                }
                if (!areas.Contains(area + Vector2.right)) {
                    result++;
                    if (!areas.Contains(area + new Vector2(1, 1)))
                        result++;
                    if (!areas.Contains(area + new Vector2(1, -1)))
                        result++;
                }
                if (!areas.Contains(area + Vector2.down)) {
                    result++;
                    if (!areas.Contains(area + new Vector2(-1, -1)))
                        result++;
                    if (!areas.Contains(area + new Vector2(1, -1)))
                        result++;
                }
                if (!areas.Contains(area + Vector2.left)) {
                    result++;
                    if (!areas.Contains(area + new Vector2(-1, 1)))
                        result++;
                    if (!areas.Contains(area + new Vector2(-1, -1)))
                        result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks sides in the order up, right, down, left, so one cell's quads take consecutive
        /// slots in that order. Cell y maps to world z, so Vector2.up pairs with Vector3.forward.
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
        /// Vertices 0 and 1 lie on the cell edge. Vertices 2 and 3 are pushed outward by bigger and
        /// shifted along the edge by shorter, depending on what occupies the corners at each end.
        /// </summary>
        void DrawAreaSide(Vector2 area, Vector3 side)
        {
            // bigger is the strip's width out from the edge; shorter is how far each outer corner
            // moves along the edge.
            float bigger = 0.2f;
            float shorter = 0.2f;

            // All four vertices share a downward normal and white colour.
            var normal = -Vector3.up;
            var color = Color.white;

            // Each quad spans the full 0..1 texture range, whatever its trapezoid shape.
            uv[sidesDrawn * 4] = new Vector2(0, 0);
            uv[sidesDrawn * 4 + 1] = new Vector2(1, 0);
            uv[sidesDrawn * 4 + 2] = new Vector2(0, 1);
            uv[sidesDrawn * 4 + 3] = new Vector2(1, 1);

            float adjustment;

            // For a lone cell at (0,0), the edge runs from (0,0,1) to (1,0,1) and the outer
            // corners sit at x -0.2 and 1.2 with z 1.2. The resulting trapezoid widens outward so
            // it meets the strips of the perpendicular sides at the corners.
            if(side == Vector3.forward) {
                vertices[sidesDrawn * 4] = new Vector3(area.x, 0, area.y + 1);
                vertices[sidesDrawn * 4 + 1] = new Vector3(area.x + 1, 0, area.y + 1);

                // If the left neighbour is absent, the end extends to x-0.2; if it is present, the
                // end stays flush at x so it lines up with that neighbour's strip. A present
                // diagonal (-1,1) overrides both and pulls the end in to x+0.2.
                adjustment = !areas.Contains(area + new Vector2(-1, 0)) ? area.x - shorter : area.x;
                adjustment = !areas.Contains(area + new Vector2(-1, 1)) ? adjustment : area.x + shorter;
                vertices[sidesDrawn * 4 + 2] = new Vector3(adjustment, 0, area.y + 1 + bigger);

                // Same rule mirrored at the right end: x+1.2, x+1, or x+0.8 when the diagonal
                // (1,1) is present.
                adjustment = !areas.Contains(area + new Vector2(1, 0)) ? area.x + 1 + shorter : area.x + 1;
                adjustment = !areas.Contains(area + new Vector2(1, 1)) ? adjustment : area.x + 1 - shorter;
                vertices[sidesDrawn * 4 + 3] = new Vector3(adjustment, 0, area.y + 1 + bigger);
            }

            // Same rules along z: the top end becomes y+1.2, y+1, or y+0.8 when (1,1) is present.
            if (side == Vector3.right) {
                vertices[sidesDrawn * 4] = new Vector3(area.x + 1, 0, area.y + 1);
                vertices[sidesDrawn * 4 + 1] = new Vector3(area.x + 1, 0, area.y);

                float adjustment2 = !areas.Contains(area + new Vector2(0, 1)) ? area.y + 1 + shorter : area.y + 1 ;
                adjustment2 = !areas.Contains(area + new Vector2(1, 1)) ? adjustment2 : area.y + 1 - shorter;
                vertices[sidesDrawn * 4 + 2] = new Vector3(area.x + 1 + bigger, 0, adjustment2);

                adjustment2 = !areas.Contains(area + new Vector2(0, -1)) ? area.y - shorter : area.y ;
                adjustment2 = !areas.Contains(area + new Vector2(1, -1)) ? adjustment2 : area.y + shorter;
                vertices[sidesDrawn * 4 + 3] = new Vector3(area.x + 1 + bigger, 0, adjustment2);
            }

            // Runs right to left along the bottom edge, with the diagonals (1,-1) and (-1,-1)
            // pulling the ends inward.
            if (side == Vector3.back) {
                vertices[sidesDrawn * 4] = new Vector3(area.x + 1, 0, area.y);
                vertices[sidesDrawn * 4 + 1] = new Vector3(area.x , 0, area.y);

                adjustment = !areas.Contains(area + new Vector2(1, 0)) ? area.x + 1 + shorter : area.x + 1;
                adjustment = !areas.Contains(area + new Vector2(1, -1)) ? adjustment : area.x + 1 - shorter;
                vertices[sidesDrawn * 4 + 2] = new Vector3(adjustment, 0, area.y - bigger);

                adjustment = !areas.Contains(area + new Vector2(-1, 0)) ? area.x - shorter : area.x;
                adjustment = !areas.Contains(area + new Vector2(-1, -1)) ? adjustment : area.x + shorter;
                vertices[sidesDrawn * 4 + 3] = new Vector3(adjustment, 0, area.y - bigger);
            }

            // Runs bottom to top along the left edge, with the diagonals (-1,-1) and (-1,1)
            // pulling the ends inward.
            if (side == Vector3.left) {
                vertices[sidesDrawn * 4] = new Vector3(area.x, 0, area.y);
                vertices[sidesDrawn * 4 + 1] = new Vector3(area.x, 0, area.y + 1);

                float adjustment2 = !areas.Contains(area + new Vector2(0, -1)) ? area.y - shorter : area.y;
                adjustment2 = !areas.Contains(area + new Vector2(-1, -1)) ? adjustment2 : area.y + shorter;
                vertices[sidesDrawn * 4 + 2] = new Vector3(area.x - bigger, 0, adjustment2);

                adjustment2 = !areas.Contains(area + new Vector2(0, 1)) ? area.y + 1 + shorter : area.y + 1 ;
                adjustment2 = !areas.Contains(area + new Vector2(-1, 1)) ? adjustment2 : area.y + 1 - shorter;
                vertices[sidesDrawn * 4 + 3] = new Vector3(area.x - bigger, 0, adjustment2);
            }

            // Every side lists its edge vertices in the same turning order around the cell, so one
            // pattern, (0,2,1) and (2,3,1), gives all quads the same facing.
            triangles[sidesDrawn * 6 + 0] = sidesDrawn * 4 + 0;
            triangles[sidesDrawn * 6 + 1] = sidesDrawn * 4 + 2;
            triangles[sidesDrawn * 6 + 2] = sidesDrawn * 4 + 1;

            triangles[sidesDrawn * 6 + 3] = sidesDrawn * 4 + 2;
            triangles[sidesDrawn * 6 + 4] = sidesDrawn * 4 + 3;
            triangles[sidesDrawn * 6 + 5] = sidesDrawn * 4 + 1;

            normals[sidesDrawn * 4] = normal;
            normals[sidesDrawn * 4 + 1] = normal;
            normals[sidesDrawn * 4 + 2] = normal;
            normals[sidesDrawn * 4 + 3] = normal;

            colors[sidesDrawn * 4] = color;
            colors[sidesDrawn * 4 + 1] = color;
            colors[sidesDrawn * 4 + 2] = color;
            colors[sidesDrawn * 4 + 3] = color;

            // Advancing last keeps every write in this call at the same slot.
            sidesDrawn++;
        }
    }
}
