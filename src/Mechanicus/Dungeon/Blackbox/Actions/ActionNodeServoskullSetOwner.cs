/*
 * Binds a servoskull to a techpriest and grants it a noosphere radius attribute read from its
 * equipped servoskull behaviour. It then queues the start of its follow movement.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

using UnityEngine;
using Mechanicus.Dungeon.Config;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node Servos kull set techpriest.
    /// </summary>
    public class ActionNodeServoskullSetOwner : ActionItem<NodeServoskull>
    {
        private NodeTechpriest techpriest;

        /// <summary>
        /// Contructor of the <see cref="ActionNodeServoskullSetOwner"/> class.
        /// </summary>
        /// <param name="node">Node</param>
        public ActionNodeServoskullSetOwner(NodeServoskull node, NodeTechpriest techpriest) : base(node)
        {
            this.techpriest = techpriest;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodeServoskullSetOwner(item, techpriest));

            // With no equipment, the owner is still set but no radius attribute is added.
            IEquipment equipment = item.data.GetEquipment();

            if (equipment == null) return;

            EquipmentBehaviourServoskull equipmentServoskull = equipment.Get<EquipmentBehaviourServoskull>();

            // The attribute is added every time this runs with equipment present, wrapping the
            // radius read from the equipment behaviour.
            Apply(new GameEffectIAttributableAddAttribute(item, new AttributeNoosphereRadius(equipmentServoskull.GetNoosphereRadius())));
        }

        public override void ManageSteps()
        {
            // Queued unconditionally, unlike ActionNodeServoskullSetFollow, which starts following
            // only for a non-null node.
            AppendStep(new StepNodeServoskullStartFollow(item));
        }
    }
}
