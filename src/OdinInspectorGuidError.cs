/*
 * Serializes an int and two Guid fields through Odin's SerializedMonoBehaviour.
 */
using Sirenix.OdinInspector;
using System;
using UnityEngine;

public class OdinInspectorGuidError : SerializedMonoBehaviour
{
    public int testInt;
    public Guid guid;
    public Guid guid2;
}
