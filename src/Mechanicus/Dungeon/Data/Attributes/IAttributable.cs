/*
 * Anything that exposes its attribute modifier container.
 */
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Attributes
{
    public interface IAttributable
    {
        AttributeModifierContainer GetAttributes();
    }
}
