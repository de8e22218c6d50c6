/*
 * Initialized with a linked object, then returns a color that may be absent.
 */
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public interface ISkillStatColorable
    {
        void Initialize(object linkedObject);
        
        Nullable<Color> GetColor();
    }
}
