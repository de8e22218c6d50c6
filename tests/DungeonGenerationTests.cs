/*
 * Runs the Delaunay dungeon generator to its end under a fixed random seed and checks that its
 * connected edges join every room to the first. Generate seeds Unity's random state, drains the
 * generation coroutine synchronously, checks reachability, and returns the edges as position pairs
 * for the test to count.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using ZenveVik.DelaunayDungeon;

public class DungeonGenerationTests
{
    /// <summary>
    /// Runs a coroutine to its end in one call. Any nested enumerator it yields is run through
    /// before the outer one resumes; other yielded values are ignored.
    /// </summary>
    static void Drain(IEnumerator routine)
    {
        while (routine.MoveNext())
            if (routine.Current is IEnumerator nested) Drain(nested);
    }

    static List<(Vector2, Vector2)> Generate(int seed, bool straightLine)
    {
        Random.InitState(seed);
        var generation = new DelaunayGeneration(8, 5, 0, 1, straightLine);
        Drain(generation.StartGeneration());

        // Every room is reached from the first one over the connected edges.
        var rooms = generation.GetCells().Select(c => new Vertex(c).GetPosition()).ToList();
        var edges = generation.GetConnectedEdges().Select(e => (e.GetNode0().GetPosition(), e.GetNode1().GetPosition())).ToList();
        var reached = new HashSet<Vector2> { rooms[0] };
        // A flood fill. Passes repeat until one adds nothing, and an edge with exactly one end
        // reached adds the other end.
        for (bool grew = true; grew;)
        {
            grew = false;
            foreach (var (a, b) in edges)
                if (reached.Contains(a) != reached.Contains(b)) { reached.Add(a); reached.Add(b); grew = true; }
        }
        Assert.All(rooms, r => Assert.Contains(r, reached));
        return edges;
    }

    [Fact]
    public void A_straight_line_dungeon_links_its_rooms_in_a_chain()
    {
        var edges = Generate(3, true);
        // Only the edge count is checked here, because reachability was already asserted inside
        // Generate.
        Assert.Equal(7, edges.Count);
    }
}
