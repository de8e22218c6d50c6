/*
 * Shared base for actions on a destroyable node. Its constructor is protected, so only subclasses
 * create it, and a subclass keeps these empty hooks unless it overrides them.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyable : ActionItem<INodeDestroyable>
    {
        protected ActionINodeDestroyable(INodeDestroyable nodeDestroyable) 
            : base(nodeDestroyable)
        {
        }

        public override void ManageGameEffects()
        {            
        }

        public override void ManageSteps()
        {            
        }
    }
}
