/*
 * Abstract MonoBehaviour base requiring subclasses to implement End and EndSkip.
 */
using UnityEngine;

namespace Mechanicus.Cutscenes
{
    public abstract class Sequence : MonoBehaviour
    {
        public abstract void End();
        public abstract void EndSkip();
    }
}
