using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    /// <summary>
    /// Draws the particles of the reward effect towards a target on screen (the resource
    /// counter's receiver); with no target they fly freely.
    /// </summary>
    public class ParticleAttractor : MonoBehaviour
    {
        public Transform target;
    }
}
