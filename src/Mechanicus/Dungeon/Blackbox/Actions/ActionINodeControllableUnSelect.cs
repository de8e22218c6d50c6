/*
 * Acts only as a factory for unselecting a controllable node. Its own effect and step hooks are
 * empty. GetAction returns the Me variant when the owning player's isControllable flag is true,
 * and the AI variant otherwise.
 */
using System;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{    
    public class ActionINodeControllableUnSelect : ActionItem<INodeControllable>, IActionFactory
    {
        public ActionINodeControllableUnSelect(INodeControllable nodeControllable) 
            : base(nodeControllable)
        {
        }
        
        public override void ManageGameEffects()
        {
        }


        public override void ManageSteps()
        {
        }

        Action IActionFactory.GetAction()
        {
            if (this.item.GetPlayer().isControllable)
            {
                return new ActionINodeControllableUnSelectMe(item);
            }

            return new ActionINodeControllableUnSelectAI(item);
        }
    }
}
