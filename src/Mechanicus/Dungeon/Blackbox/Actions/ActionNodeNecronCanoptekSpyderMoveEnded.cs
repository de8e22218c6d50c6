/*
 * When a Canoptek Spyder stops moving, this queues its Walk_End animation trigger and then a step
 * that stops the movement sound event started by the move-began action, passing 1.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCanoptekSpyderMoveEnded : ActionINodeSkillableMoveEnded
    {
        /// <summary>
        /// Typed as NodeNecronCanoptekSpider so that sfxMoveEvent can be reached.
        /// </summary>
        private NodeNecronCanoptekSpider node;

        public ActionNodeNecronCanoptekSpyderMoveEnded(NodeNecronCanoptekSpider node) : base(node)
        {
            this.node = node;
        }

        public override void ManageSteps()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_End, true));
            AppendStep(new StepFmodEventInstanceStop(node.sfxMoveEvent, 1));
        }
    }
}
