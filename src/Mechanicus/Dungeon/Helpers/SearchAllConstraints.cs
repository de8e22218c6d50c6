/*
 * Answers state questions about arbitrary objects by checking which node interfaces they implement
 * and passing the work to the matching per-interface constraint class. Objects that implement none
 * of those interfaces get a fixed default answer.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchAllConstraints
    {
        /// <summary>
        /// An object that is not an INodeDestroyable counts as not dead.
        /// </summary>
        public static bool Dead(this object obj)
        {
            if (!(obj is INodeDestroyable nodeConstraint))
            {
                return false;
            }

            return SearchINodeDestroyableConstraints.Dead(nodeConstraint);
        }

        public static bool NotDead(object obj)
        {
            return Dead(obj) == false;
        }

        /// <summary>
        /// The INodeControllable check comes first, so an object that implements both interfaces is
        /// judged only as controllable. Objects that implement neither count as active.
        /// </summary>
        public static bool Active(object obj)
        {
            if (obj is INodeControllable nodeControllable)
            {
                return SearchINodeControllableConstraints.Active(nodeControllable);
            }

            if (obj is INodeInteractive nodeInteractive)
            {
                return SearchINodeInteractiveConstraints.IsActive(nodeInteractive);
            }

            return true;
        }

        /// <summary>
        /// Looks up the INodeControllable component on the node. A node without one counts as
        /// active.
        /// </summary>
        public static bool Active(Node node)
        {
            var nodeControllable = node.GetComponent<INodeControllable>();
            if (nodeControllable == null)
            {
                return true;
            }

            return SearchINodeControllableConstraints.Active(nodeControllable);
        }
    }
}
