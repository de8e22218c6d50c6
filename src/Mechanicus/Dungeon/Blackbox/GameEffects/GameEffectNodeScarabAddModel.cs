/*
 * Adds a scarab model to a scarab node as a deferred effect. Apply passes the GameObject captured
 * at construction to AddScarab on that node.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodeScarabAddModel : GameEffectItem<NodeScarabs>
    {
        private GameObject scarabModel;

        public GameEffectNodeScarabAddModel(NodeScarabs nodeScarab, GameObject scarabModel) : base(nodeScarab)
        {
            this.scarabModel = scarabModel;
        }

        public override void Apply()
        {
            item.AddScarab(scarabModel);
        }
    }
}
