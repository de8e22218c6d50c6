/*
 * Vertex-painting options: brush or bucket painting, all or only selected targets, and saving to
 * the instance or to an asset.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace Ikari.VertexPainter
{
    public enum PaintMode
    {
        Brush,
        Bucket
    }

    public enum SelectionMode
    {
        All,
        Selected
    }

    public enum SaveMode
    {
        Instance,
        Asset
    }
}
