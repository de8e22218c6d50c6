/*
 * Classifies nodes by faction and role with type checks. The Skitarii and troop tests need a
 * controllable node whose entity is IEntityMechanicus, and return false otherwise. The Mechanicus
 * test goes through the node's player. Techpriest, Necron lord and warning nodes are recognised by
 * their concrete node classes.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Entities
{
    public static class INodeExtensions
    {
        public static bool IsSkitarii(this INode node)
        {
            var mechanicus = node as INodeControllable;

            if (mechanicus == null)
                return false;

            var mech = mechanicus.GetEntity() as IEntityMechanicus;

            if (mech != null && mech.IsSkitarii())
                return true;

            return false;
        }
        public static bool IsTroop(this INode node)
        {
            var mechanicus = node as INodeControllable;

            if (mechanicus == null)
                return false;

            var mech = mechanicus.GetEntity() as IEntityMechanicus;

            if (mech != null && mech.IsTroop())
                return true;

            return false;
        }

        public static bool IsTechpriest(this INode node)
        {
            if (node is NodeTechpriest)
                return true;

            return false;
        }

        public static bool IsMechanicus(this INode node)
        {
            var nodePlayer = node as INodePlayer;

            // Nodes that are not INodePlayer never count as Mechanicus.
            return nodePlayer != null && nodePlayer.IsMechanicus();
        }

        public static bool IsNecronLord(this INode node)
        {
            if (node is NodeNecronLord)
                return true;

            return false;
        }

        /// <summary>
        /// Only the turret, cross turret and static fireball node classes, or classes derived from
        /// them, count as warning nodes.
        /// </summary>
        public static bool IsWarningNode(this INode node)
        {
            if (node is NodeNecronTurret)
                return true;
            if (node is NodeNecronTurretCross)
                return true;
            if (node is NodeNecronCtanFireballStatic)
                return true;

            return false;
        }
    }
}
