/*
 * Counts the servoskulls whose data.Follow is the given node, giving the next follower slot. With
 * two such followers it returns 2, and with none it returns 0.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Entities;

    public static class SearchNodeServoskullConstraints
    {
        public static int GetNextIndexPosition(Node node)
        {
            int index = 0;

            foreach (NodeServoskull nodeServoskull in SearchNodeServoskullFactory.GetAll())
            {
                if (nodeServoskull.data.Follow == node)
                {
                    index++;
                }
            }

            return index;
        }
    }
}
