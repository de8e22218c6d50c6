/*
 * Steps that toggle the scan widget of a Necron props node. Unlike the other node steps, they
 * reach the HUD through item.Node rather than item.Get(), and the show step passes the props
 * object itself along with the enabled flag. Both end on their first Update.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepNodeNecronPropsScanHide : StepItem<NodeNecronProps>
    {
        public StepNodeNecronPropsScanHide(NodeNecronProps node) : base(node)
        {
        }

        public override void Start()
        {
            item.Node.Hud.GetHud<HUDNodeNecronPropsScan>().Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }
    
    public class StepNodeNecronPropsScanShow : StepItem<NodeNecronProps>
    {
        private readonly bool enabled;
        
        public StepNodeNecronPropsScanShow(NodeNecronProps node,bool enabled) : base(node)
        {
            this.enabled = enabled;
        }

        public override void Start()
        {
            // The same item whose node owns the HUD is handed to the widget, together with enabled
            // as captured at construction.
            item.Node.Hud.GetHud<HUDNodeNecronPropsScan>().Show(item,enabled);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }
    
}
