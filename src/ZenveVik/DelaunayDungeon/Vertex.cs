/*
 * Represents a graph node, built either from a cell (taking that cell's position) or from a bare
 * position, and keeps the edges attached to it. Edge directions are measured from this vertex, and
 * the rule enforced is one edge per TOP, LEFT, RIGHT or BOTTOM direction: CanConnectEdge rejects a
 * new edge whose direction is already used, and GetUnvalidEdges lists the surplus edges.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace ZenveVik.DelaunayDungeon
{
    public class Vertex
    {
        public enum DIRECTION
        {
            TOP,
            LEFT,
            RIGHT,
            BOTTOM
        }

        private Cell cell;
        private Vector3 position;
        private List<Edge> edges = new List<Edge> ();
        public Vertex(Cell cell){
            this.cell = cell;
            position = cell.position;
        }
        /// <summary>
        /// No cell is set by this constructor, so GetCell returns null for such a vertex.
        /// </summary>
        public Vertex(Vector3 position){
            this.position = position;
        }
        /// <summary>
        /// The stored Vector3 is converted to a Vector2, which drops the z component.
        /// </summary>
        public Vector2 GetPosition(){
            return position;
        }
        /// <summary>
        /// Returns true only when no existing edge leaves this vertex in the new edge's direction;
        /// the edge is not added here.
        /// </summary>
        public bool CanConnectEdge(Edge edge){
            HashSet<DIRECTION> set = new HashSet<DIRECTION> ();
            foreach(Edge e in edges){
                set.Add (e.GetEdgeDirection (this));
            }
            DIRECTION d = edge.GetEdgeDirection (this);
            if (set.Contains (d)){
                return false;
            }
            return true;
        }
        /// <summary>
        /// Keeps the first edge seen in each direction and returns every later one, so three TOP
        /// edges yield the second and third.
        /// </summary>
        public List<Edge> GetUnvalidEdges(){
            HashSet<DIRECTION> set = new HashSet<DIRECTION> ();
            List<Edge> invalid  = new List<Edge> ();
            foreach(Edge e in edges){
                DIRECTION d = e.GetEdgeDirection (this);
                if(set.Contains(d)){
                    invalid.Add (e);
                }
                set.Add (d);
            }
            return invalid;
        }
        public Cell GetCell(){
            return cell;
        }
        public void AddEdge(Edge edge){
            edges.Add (edge);
        }
        public void RemoveEdge(Edge edge){
            edges.Remove (edge);
        }

        /// <summary>
        /// Returns the live list, so changes the caller makes to it alter this vertex's edges.
        /// </summary>
        public List<Edge> GetEdges(){
            return edges;
        }

        public override string ToString ()
        {
            string s = base.ToString ();
            s += " position:" + GetPosition ();
            foreach(Edge e in edges){
                s += "\nEdge: " + e + " direction: " + e.GetEdgeDirection (this) + " angle: " + e.GetEdgeAngle (this);
            }
            return s;
        }
    }
}
