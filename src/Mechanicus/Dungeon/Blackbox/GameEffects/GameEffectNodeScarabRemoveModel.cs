/*
 * Removes a scarab model from a scarab node as a deferred effect. Apply passes the GameObject
 * captured at construction to RemoveScarab on that node.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodeScarabRemoveModel : GameEffectItem<NodeScarabs>
    {
        private GameObject scarabModel;

        public GameEffectNodeScarabRemoveModel(NodeScarabs nodeScarab, GameObject scarabModel) : base(nodeScarab)
        {
            this.scarabModel = scarabModel;
        }

        public override void Apply()
        {
            item.RemoveScarab(scarabModel);
        }
    }
}
