/*
 * Extends the killed action of a moveable fireball node. The base steps are queued first, then a
 * stop of the node's presence sound instance is appended after them.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.AssetLibrary;
namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCtanFireballMoveableKilled : ActionINodeDestroyableKilled
    {
        /// <summary>
        /// Keeps the concrete fireball type so sfxPresenceEvent can be reached.
        /// </summary>
        private NodeNecronCtanFireballMoveable node;

        public ActionNodeNecronCtanFireballMoveableKilled(NodeNecronCtanFireballMoveable nodeDestroyable) : base(nodeDestroyable)
        {
            this.node = nodeDestroyable;
        }

        public override void ManageSteps()
        {
            base.ManageSteps();

            // The stop goes after the base steps, so it is queued last.
            AppendStep(new StepFmodEventInstanceStop(node.sfxPresenceEvent, 1.0f));
        }
    }
}
