/*
 * When a Kataphron stops moving, this queues its Walk_End animation trigger and then a step that
 * stops the same movement sound event that the move-began action starts, passing 0.3.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeKataphronMoveEnded : ActionINodeSkillableMoveEnded
    {
        /// <summary>
        /// Keeps the concrete type so that sfxMoveEvent can be reached.
        /// </summary>
        private NodeKataphron kataphron;

        public ActionNodeKataphronMoveEnded(NodeKataphron kataphron) : base(kataphron)
        {
            this.kataphron = kataphron;
        }

        public override void ManageSteps()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_End, true));
            AppendStep(new StepFmodEventInstanceStop(kataphron.sfxMoveEvent, 0.3f));
        }
    }
}
