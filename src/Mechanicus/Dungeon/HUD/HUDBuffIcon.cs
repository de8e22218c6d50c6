/*
 * Base HUD icon for one buff. Initialize stores the owning buffable entity and its buff, and
 * subclasses such as the shield icon override the empty Refresh to redraw from them.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDBuffIcon : MonoBehaviour
    {
        protected INodeBuffable owner;
        protected Buff buff;
        
        
        public void Initialize(INodeBuffable owner, Buff buff)
        {
            this.owner = owner;
            this.buff = buff;
        }
        
        public virtual void Refresh()
        {
        }
    }
}
