/*
 * Runs a repeating visual test of the Delaunay dungeon generator in Unity. Start is a coroutine
 * that seeds the random generator, spawns a cube per generated cell (grey, or red for the random
 * cells), runs the generation, logs any cell whose bounds contain another, draws the edges, waits
 * two seconds, then tears down and restarts with the next seed. Update moves every cube each frame
 * to its cell's current position, so the cubes follow the cells as generation repositions them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace ZenveVik.DelaunayDungeon
{

    public class TestGeneration : MonoBehaviour
    {
        public GameObject cube1x1;
        /// <summary>
        /// Maps each spawned cube to its cell; Update reads it to sync positions, and the next run
        /// destroys its keys.
        /// </summary>
        private Dictionary<GameObject, Cell> cachedCells = new Dictionary<GameObject, Cell>();
        /// <summary>
        /// Raised by one after each run, so successive runs replay consecutive seeds starting here.
        /// </summary>
        private int seed = 8288;
        IEnumerator Start ()
        {
            Random.InitState (seed);
            Debug.Log (seed);
            // Unity's Destroy takes effect at the end of the frame, so the keys can still be
            // walked here before the dictionary is cleared.
            foreach (GameObject go in cachedCells.Keys){
                Destroy (go);
            }
            cachedCells.Clear ();
            DelaunayGeneration generation = new DelaunayGeneration (15, 6, 5, 4, false);
            var cells = generation.GetCells ();
            foreach (Cell cell in cells)
            {

                GameObject go = Instantiate (cube1x1, cell.position, Quaternion.identity);
                // Scaled one unit smaller than the cell on each axis, unlike the red random cells
                // below, which keep their full size.
                go.transform.localScale = new Vector3 (cell.sizeX - 1, cell.sizeY - 1, 1);
                cachedCells.Add (go, cell);
                cell.SetGameObject (go);
            }
            var randomCells = generation.GetRandomCells ();
            foreach (Cell cell in randomCells)
            {
                GameObject go = Instantiate (cube1x1, cell.position, Quaternion.identity);
                go.transform.localScale = new Vector3 (cell.sizeX, cell.sizeY, 1);
                go.GetComponent<Renderer> ().material.color = Color.red;
                cachedCells.Add (go, cell);
                cell.SetGameObject (go);
            }
            // Waits for the generation coroutine to finish before the overlap check reads the
            // final cell layout.
            yield return StartCoroutine (generation.StartGeneration (1));
            // Compares every ordered pair of distinct cells, so an error means one cell's bounds
            // contain another's.
            foreach (Cell cell in generation.GetAllCells ())
            {
                foreach (Cell nCell in generation.GetAllCells ())
                {
                    if (cell == nCell)
                    {
                        continue;
                    }
                    if (cell.Contains (nCell.bounds))
                    {

                        Debug.LogError (cell.position + " " + nCell.position);
                    }
                }
            }
            generation.DrawEdges ();
            yield return new WaitForSeconds (2f);
            generation.Destroy ();
            seed += 1;
            // Begins a fresh run with the incremented seed, repeating until the object is disabled
            // or destroyed.
            StartCoroutine (Start ());
        }
        void Update ()
        {
            foreach (KeyValuePair<GameObject, Cell> pair in cachedCells)
            {
                pair.Key.transform.position = pair.Value.position;
            }
        }
    }
}
