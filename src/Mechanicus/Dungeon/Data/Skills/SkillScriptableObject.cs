/*
 * Empty abstract base that gives skill assets Odin's serialized ScriptableObject support.
 */
using Mechanicus.Dungeon.Config;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public abstract class SkillScriptableObject : SerializedScriptableObject
    {
    }
}
