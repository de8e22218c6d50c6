/*
 * Abstract Odin-serialized ScriptableObject base that Equipment derives from.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public abstract class EquipmentScriptableObject : SerializedScriptableObject
    {

    }
}
