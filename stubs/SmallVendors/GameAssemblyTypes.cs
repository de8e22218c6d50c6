// Stand-in helper (not a library): some vendor types (I2.Loc.ePluralType, I2.Loc.ILocalizationParamsManager,
// Pathfinding.ITraversalProvider, Pathfinding.NumNeighbours...) are declared by the game's own scripts in src,
// which the stand-ins cannot reference; the stand-ins reach them by name at run time through this class.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VendorStandIns
{
    internal static class GameAssemblyTypes
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        private static readonly Dictionary<(Type, string, string), MethodInfo> methods = new Dictionary<(Type, string, string), MethodInfo>();

        /// <summary>The loaded type of that full name, or null.</summary>
        public static Type Find(string fullName)
        {
            lock (types)
            {
                Type found;
                if (types.TryGetValue(fullName, out found) && found != null) return found;
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    found = assembly.GetType(fullName, false);
                    if (found != null) break;
                }
                types[fullName] = found;
                return found;
            }
        }

        /// <summary>Calls a method of the interface of that full name that the target implements (explicitly or not).</summary>
        public static object CallInterface(object target, string interfaceFullName, string methodName, params object[] args)
        {
            var key = (target.GetType(), interfaceFullName, methodName);
            MethodInfo method;
            lock (methods)
            {
                if (!methods.TryGetValue(key, out method))
                {
                    foreach (var face in target.GetType().GetInterfaces())
                    {
                        if (face.FullName == interfaceFullName) { method = face.GetMethod(methodName); break; }
                    }
                    methods[key] = method;
                }
            }
            if (method == null) throw new MissingMethodException(interfaceFullName, methodName);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The enum value of that name in the enum of that full name, or the fallback when it is not loaded.</summary>
        public static Enum EnumValue(string enumFullName, string valueName, Enum fallback)
        {
            var type = Find(enumFullName);
            return type != null && type.IsEnum ? (Enum)Enum.Parse(type, valueName) : fallback;
        }
    }
}
