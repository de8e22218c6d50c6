// Stand-in for Odin's Sirenix.Utilities extension methods (not the library): the LINQ-style helpers and
// the readable type name the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sirenix.Utilities
{
    public static class LinqExtensions
    {
        /// <summary>Calls the action for each element and hands the source on.</summary>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source) action(item);
            return source;
        }

        public static IEnumerable<T> Convert<T>(this IEnumerable source, Func<object, T> selector)
        {
            foreach (var item in source) yield return selector(item);
        }

        public static IEnumerable<T> FilterCast<T>(this IEnumerable source) => source.OfType<T>();

        public static HashSet<T> AddRange<T>(this HashSet<T> hashSet, IEnumerable<T> range)
        {
            foreach (var item in range) hashSet.Add(item);
            return hashSet;
        }
    }

    public static class TypeExtensions
    {
        /// <summary>The type's name as C# writes it, e.g. "List&lt;int&gt;" or "Outer.Inner".</summary>
        public static string GetNiceName(this Type type)
        {
            if (type.IsArray) return type.GetElementType().GetNiceName() + "[" + new string(',', type.GetArrayRank() - 1) + "]";
            string name = type.Name;
            if (type.IsGenericType)
            {
                int tick = name.IndexOf('`');
                if (tick >= 0) name = name.Substring(0, tick);
                name += "<" + string.Join(", ", type.GetGenericArguments().Select(GetNiceName)) + ">";
            }
            if (type.IsNested && !type.IsGenericParameter) name = type.DeclaringType.GetNiceName() + "." + name;
            return name;
        }
    }
}
