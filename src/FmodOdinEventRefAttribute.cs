/*
 * Declares an empty Unity property attribute with no members.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class FmodOdinEventRefAttribute : PropertyAttribute
{
    
}
