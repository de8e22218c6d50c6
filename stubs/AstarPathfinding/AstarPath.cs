// Stand-in for the A* Pathfinding Project's AstarPath, Seeker, MonoModifier and TileHandlerHelper (not the
// library): AstarPath.active holds the graphs; StartPath calculates a path at once (so BlockUntilCalculated
// has nothing left to wait for) and calls its callback; graph updates are applied when they are given.
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

public class AstarPath : MonoBehaviour
{
    public static AstarPath active;

    public AstarData data = new AstarData();

    private void Awake()
    {
        active = this;
        if (data == null) data = new AstarData();
        data.active = this;
        foreach (var graph in data.graphs) if (graph != null) graph.active = this;
    }

    private void OnDestroy()
    {
        if (active == this) active = null;
    }

    /// <summary>Scans every graph, yielding its progress as it goes.</summary>
    public IEnumerable<Progress> ScanAsync()
    {
        var graphs = (NavGraph[])data.graphs.Clone();
        for (int i = 0; i < graphs.Length; i++)
        {
            if (graphs[i] == null) continue;
            foreach (var progress in graphs[i].ScanInternal())
            {
                yield return new Progress((i + progress.progress) / graphs.Length, progress.description);
            }
        }
    }

    public void Scan()
    {
        foreach (var progress in ScanAsync()) { }
    }

    /// <summary>Applies the update to the graphs its nnConstraint's mask allows.</summary>
    public void UpdateGraphs(GraphUpdateObject update)
    {
        for (int i = 0; i < data.graphs.Length; i++)
        {
            var graph = data.graphs[i];
            if (graph == null || !update.nnConstraint.SuitableGraph(i, graph)) continue;
            graph.UpdateArea(update);
        }
    }

    /// <summary>Updates are applied when given, so none are left waiting.</summary>
    public void FlushGraphUpdates()
    {
    }

    public static void StartPath(Path path, bool pushToFront = false)
    {
        path.Calculate();
    }

    public static void BlockUntilCalculated(Path path)
    {
        if (!path.IsDone()) path.Calculate();
    }
}

namespace Pathfinding
{
    /// <summary>Runs the path modifiers on its object over a path, lowest Order first.</summary>
    public class Seeker : MonoBehaviour
    {
        public void PostProcess(Path path)
        {
            var modifiers = new List<MonoModifier>(GetComponents<MonoModifier>());
            modifiers.RemoveAll(m => !m.enabled);
            modifiers.Sort((a, b) => a.Order.CompareTo(b.Order));
            foreach (var modifier in modifiers) modifier.Apply(path);
        }
    }

    /// <summary>A component that changes paths after they are calculated.</summary>
    public abstract class MonoModifier : MonoBehaviour
    {
        public abstract int Order { get; }
        public abstract void Apply(Path path);
    }

    /// <summary>Keeps navmesh tiles up to date with navmesh cuts; there are none here.</summary>
    public class TileHandlerHelper : MonoBehaviour { }
}
