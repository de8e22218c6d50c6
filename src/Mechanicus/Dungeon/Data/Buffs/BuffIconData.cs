/*
 * ScriptableObject asset holding a buff's sprite, which Buff.GetIcon returns.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    [CreateAssetMenu(menuName = "Buff/Icon")]
    public class BuffIconData : ScriptableObject
    {
        public Sprite icon;
    }
}
