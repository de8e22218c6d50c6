// Stand-in for small Unity namespaces that src names in using lines but calls nothing from: UnityEngine.Assertions, UnityEngine.AI, UnityEngine.Animations, UnityEngine.Profiling (not the engine).
namespace UnityEngine.Assertions
{
    public static class Assert { }
}

namespace UnityEngine.AI
{
    public sealed class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.Animations
{
    public sealed class ParentConstraint : Behaviour { }
}

namespace UnityEngine.Profiling
{
    public static class Profiler { }
}
