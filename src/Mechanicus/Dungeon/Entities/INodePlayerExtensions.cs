/*
 * Tells a node's side by comparing its player with the Necron or Mechanicus player held by
 * DungeonManager.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Entities
{
    public static class INodePlayerExtensions
    {
        public static bool IsNecron(this INodePlayer node)
        {
            return node.GetPlayer() == DungeonManager.GetNecron().GetPlayer();
        }

        public static bool IsMechanicus(this INodePlayer node)
        {
            return node.GetPlayer() == DungeonManager.GetMechanicus().GetPlayer();
        }
    }
}
