/*
 * When a Kataphron starts moving, this queues its Walk animation trigger and then a step that
 * starts the node's movement sound event, passing 0.5.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeKataphronMoveBegan : ActionINodeSkillableMoveBegan
    {
        /// <summary>
        /// Keeps the concrete Kataphron type because the movement sound event is read from it.
        /// </summary>
        private NodeKataphron kataphron;

        public ActionNodeKataphronMoveBegan(NodeKataphron kataphron) : base(kataphron)
        {
            this.kataphron = kataphron;
        }

        public override void ManageSteps()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk, true));
            AppendStep(new StepFmodEventInstanceStart(kataphron.sfxMoveEvent, 0.5f));
        }
    }
}
