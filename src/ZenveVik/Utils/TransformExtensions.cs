using JetBrains.Annotations;
using UnityEngine;

namespace ZenveVik.Utils
{
    public static class TransformExtensions
    {
        /// <summary>
        /// Searches a transform's hierarchy for a descendant by name, depth first, returning the
        /// first match or null.
        /// </summary>
        [CanBeNull]
        public static Transform FindDeepChild(this Transform aParent, string aName)
        {
            // Direct children are checked before any deeper level. Each child's subtree is then
            // searched in sibling order, so a direct child wins over a deeper node with the same
            // name.
            var result = aParent.Find(aName);
            
            if (result != null)
            {
                return result;
            }
            foreach (Transform child in aParent)
            {
                result = child.FindDeepChild(aName);
                
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }
    }
}
