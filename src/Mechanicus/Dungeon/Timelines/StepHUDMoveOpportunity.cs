/*
 * Steps for the movement preview widgets taken from HUDManager.HUDWorld: the move-opportunity
 * marker and the move-validation marker. Opportunity widgets are indexed, so a hide step must be
 * given the same SetIndex value as the show step it pairs with; the index is 0 when SetIndex is
 * not called. Show steps pass a world position and the main camera of BattleManager.engine3D.
 * Every step finishes on its first Update.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDMoveOpportunityHide : Step
    {
        private int index;

        public StepHUDMoveOpportunityHide()
        {

        }
        
        /// <summary>
        /// The index selects which HUDMoveOpportunity instance is hidden; it is read in Start, so
        /// it must be set before then.
        /// </summary>
        public StepHUDMoveOpportunityHide SetIndex(int index)
        {
            this.index = index;
            return this;
        }
        
        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDMoveOpportunity>(index).Hide();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }
    
    public class StepHUDMoveOpportunityShow : Step
    {
        private int index;
        private Vector3 position;

        public StepHUDMoveOpportunityShow(Vector3 position)
        {
            this.position = position;
        }

        /// <summary>
        /// Returns this so the call can be chained onto the constructor, before the step starts.
        /// </summary>
        public StepHUDMoveOpportunityShow SetIndex(int index)
        {
            this.index = index;
            return this;
        }

        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDMoveOpportunity>(index).Show(position, BattleManager.engine3D.MainCamera);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }
    
    
    
    public class StepHUDMoveValidateHide : Step
    {

        public StepHUDMoveValidateHide()
        {

        }
        
        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDMoveValidation>().HideAnimated();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }
    
    public class StepHUDMoveValidateShow : Step
    {
        private bool enableMove;
        private Vector3 position;

        public StepHUDMoveValidateShow(Vector3 position, bool enableMove)
        {
            this.position = position;
            this.enableMove = enableMove;
        }

        public override void Start()
        {
            // Unlike the opportunity marker, the validation widget is fetched without an index;
            // enableMove is forwarded as captured at construction.
            HUDManager.HUDWorld.GetHud<HUDMoveValidation>().Show(position, BattleManager.engine3D.MainCamera, enableMove);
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
