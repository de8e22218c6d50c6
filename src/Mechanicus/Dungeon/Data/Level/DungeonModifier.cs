using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Buffs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
    /// <summary>
    /// An effect of the dungeon's awakening: the buffs it gives the necron player while active,
    /// shown with its icon and description term.
    /// </summary>
    public class DungeonModifier : SerializedScriptableObject
    {
        public Sprite icon;

        public string description;

        public List<Buff> necronsBuffs = new List<Buff>();
    }
}
