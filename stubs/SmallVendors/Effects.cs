// Stand-in for camera effect components (not the libraries): Amplify Bloom's AmplifyBloom.AmplifyBloomEffect,
// a screen-space reflections library's Ist.ScreenSpaceReflections / Ist.GBufferUtils, and the HBAO asset's
// HBAO_Integrated. They are switched on and off and draw nothing.
using UnityEngine;

namespace AmplifyBloom
{
    public sealed class AmplifyBloomEffect : MonoBehaviour { }
}

namespace Ist
{
    public class ScreenSpaceReflections : MonoBehaviour { }

    public class GBufferUtils : MonoBehaviour { }
}

public class HBAO_Integrated : MonoBehaviour { }

namespace AOT
{
    /// <summary>Stand-in for Mono's AOT.MonoPInvokeCallbackAttribute: marks a method native code calls back.</summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : System.Attribute
    {
        public MonoPInvokeCallbackAttribute(System.Type type) { }
    }
}
