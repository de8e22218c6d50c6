namespace ZenveVik.Engine3D
{
    /// <summary>
    /// Marks a renderer that shows the node's visible model; NodeRenderer3D indexes such renderers
    /// under this type.
    /// </summary>
    public interface INodeRenderer3DGraphic
    {
    }
}
