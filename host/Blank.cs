using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Sirenix.Serialization;
using UnityEngine;
using UnityEngine.StandIn;
using Object = UnityEngine.Object;

/// <summary>
/// What a scene file would hold when its art and data are missing: fields wired by
/// name, and every serialized field left empty given a blank value (empty lists and strings, new serializable
/// classes, blank child objects, components and assets), as Unity's deserializer would leave them.
/// </summary>
public static class Blank
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    public static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    public static void Set(object target, string field, object value)
    {
        if (target == null) return;
        Field(target, field).SetValue(target, value);
    }

    public static object Get(object target, string field) => Field(target, field).GetValue(target);

    /// <summary>The field of that name, declared by the target's type or one of its bases.</summary>
    static FieldInfo Field(object target, string field)
    {
        for (var t = target.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(field, Fields);
            if (f != null) return f;
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }

    /// <summary>Adds one blank entry to the list in that field: minimal data where the game needs at least one.</summary>
    public static object AddOne(object target, string field, GameObject owner)
    {
        var list = (IList)Get(target, field);
        var entry = Make(list.GetType().GetGenericArguments()[0], field, owner, 3);
        list.Add(entry);
        return entry;
    }

    /// <summary>
    /// Gives every empty serialized field of target a blank value; objects go under owner, or, where owner is null
    /// (the fields of an asset), are blank prefabs that never wake.
    /// </summary>
    public static void Fill(object target, GameObject owner, int depth = 3)
    {
        if (target == null || depth < 0) return;
        for (var t = target.GetType(); t != null && t.Assembly != typeof(Object).Assembly && t != typeof(object); t = t.BaseType)
        {
            foreach (var f in t.GetFields(Fields))
            {
                if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField)) || f.IsDefined(typeof(OdinSerializeAttribute))))
                    continue;
                var value = f.GetValue(target);
                if (value == null || (value is Object o && o == null))
                {
                    value = Make(f.FieldType, f.Name, owner, depth);
                    if (value != null) f.SetValue(target, value);
                }
                else if (IsPlainSerializable(f.FieldType))
                {
                    Fill(value, owner, depth - 1);
                }
            }
        }
    }

    static bool IsPlainSerializable(Type t) =>
        t.IsClass && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t) && !typeof(IEnumerable).IsAssignableFrom(t) && t != typeof(string);

    static object Make(Type type, string name, GameObject owner, int depth)
    {
        if (type == typeof(string)) return "";
        if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
        if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(List<>) || type.GetGenericTypeDefinition() == typeof(Dictionary<,>)))
            return Activator.CreateInstance(type);
        if (type.IsAbstract || type.IsInterface || type.ContainsGenericParameters || depth == 0) return null;
        if (type == typeof(GameObject)) return owner == null ? Host.Prefab(name) : Child(owner, name);
        if (typeof(Component).IsAssignableFrom(type))
        {
            var child = owner == null ? Host.Prefab(name) : Child(owner, name);
            var c = type == typeof(Transform) ? child.transform : child.GetComponent(type) ?? child.AddComponent(type);
            if (c is Renderer renderer) renderer.sharedMaterial = new Material((Shader)null) { name = name };
            Fill(c, child, depth - 1);
            return c;
        }
        if (typeof(ScriptableObject).IsAssignableFrom(type))
        {
            var so = ScriptableObject.CreateInstance(type);
            so.name = name;
            Fill(so, null, depth - 1);
            return so;
        }
        if (type == typeof(Material)) return new Material((Shader)null) { name = name };
        if (typeof(Object).IsAssignableFrom(type))
        {
            try { var a = (Object)Activator.CreateInstance(type, true); a.name = name; return a; } catch { return null; }
        }
        if (IsPlainSerializable(type) && type.GetConstructor(System.Type.EmptyTypes) != null)
        {
            var v = Activator.CreateInstance(type);
            Fill(v, owner, depth - 1);
            return v;
        }
        return null;
    }
}
