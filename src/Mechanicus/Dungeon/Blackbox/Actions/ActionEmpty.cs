/*
 * A no-op action that applies no game effects and appends no timeline steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionEmpty : Action
    {
        
        public ActionEmpty() : base() { }

        public override void ManageGameEffects() { }

        public override void ManageSteps() { }
    }
}
