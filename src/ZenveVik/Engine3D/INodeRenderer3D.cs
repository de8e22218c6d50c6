/*
 * Renderer hooks: initialize with a NodeRenderer3D, then update; animable ones play a state by
 * name.
 */
namespace ZenveVik.Engine3D
{
    public interface INodeRenderer3D
    {
        void Initialize(NodeRenderer3D nodeRenderer);
        void UpdateRenderer();
        
    }

    public interface INodeRenderer3DAnimable
    {
        void Play(string state);
    }
}
