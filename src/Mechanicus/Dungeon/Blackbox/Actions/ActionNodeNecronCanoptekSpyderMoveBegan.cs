/*
 * When a Canoptek Spyder starts moving, this queues its Walk animation trigger and then a step
 * that starts the node's movement sound event, passing 1.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCanoptekSpyderMoveBegan : ActionINodeSkillableMoveBegan
    {
        /// <summary>
        /// Typed as NodeNecronCanoptekSpider because the movement sound event is read from it.
        /// </summary>
        private NodeNecronCanoptekSpider node;

        public ActionNodeNecronCanoptekSpyderMoveBegan(NodeNecronCanoptekSpider node) : base(node)
        {
            this.node = node;
        }

        public override void ManageSteps()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk, true));
            AppendStep(new StepFmodEventInstanceStart(node.sfxMoveEvent, 1));
        }
    }
}
