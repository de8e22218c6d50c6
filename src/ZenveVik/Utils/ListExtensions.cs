using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Utils
{
    /// <summary>
    /// In-place helpers for IList that shuffle, pick a random item, remove null entries and remove
    /// duplicates, using UnityEngine.Random.
    /// </summary>
    public static class ListExtensions
    {
        public static void Shuffle<T>(this IList<T> list)
        {
            for (var i = 0; i < list.Count; i++)
            {
                T temp = list[i];
                // Integer Random.Range excludes the upper bound, so the swap partner comes from i
                // up to the last index, i included. This Fisher–Yates form makes every ordering
                // equally likely.
                var randomIndex = Random.Range(i, list.Count);
                list[i] = list[randomIndex];
                list[randomIndex] = temp;
            }
        }

        public static T GetRandom<T>(this IList<T> list)
        {
            // A null or empty list returns default instead of throwing.
            if (list == null) return default;
            if (list.Count == 0) return default;
            return list[Random.Range(0, list.Count)];
        }

        public static void RemoveNull<T>(this IList<T> list)
        {
            var i = 0;
            // The index only advances when nothing was removed, because RemoveAt shifts the next
            // element into position i.
            while (i < list.Count)
            {
                if (list[i] == null)
                {
                    list.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Removes an element whenever an equal one sits at another position, so the last copy of
        /// each value survives. [A,B,A,C,B] becomes [A,C,B]. Every element is compared with the
        /// whole list, so the cost is quadratic.
        /// </summary>
        public static void Distinct<T>(this IList<T> list)
        {
            var i = 0;
            while (i < list.Count)
            {
                var isDuplicated = false;
                var index = 0;
                
                foreach (var listItem in list)
                {
                    if (index != i)
                    {
                        if (EqualityComparer<T>.Default.Equals(list[i], listItem))
                        {
                            isDuplicated = true;
                            // The foreach ends here before RemoveAt runs, so the list is never
                            // changed during enumeration.
                            break;
                        }
                    }

                    index++;
                }

                if (isDuplicated)
                {
                    list.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }
    }
}
