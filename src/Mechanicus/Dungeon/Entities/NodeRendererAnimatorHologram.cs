/*
 * Holds a RuntimeAnimatorController assigned in the inspector and returns it unchanged through a
 * getter, with no other logic.
 */
using ZenveVik.Engine3D;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererAnimatorHologram : MonoBehaviour
    {
        [SerializeField] private RuntimeAnimatorController          animatorController;

        public RuntimeAnimatorController GetRuntimeAnimator()
        {
            return animatorController;
        }

        
    }
}
