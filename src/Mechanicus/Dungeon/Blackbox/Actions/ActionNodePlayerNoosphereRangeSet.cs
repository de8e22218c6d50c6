/*
 * Sets the player's noosphere range from two grid-node sets, main and weak, by applying one game
 * effect that receives both; no timeline steps are queued.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodePlayerNoosphereRangeSet : ActionItem<NodePlayer>
    {
        /// <summary>
        /// Both sets are stored by reference, so any change the caller makes to them before the
        /// effect is applied is seen by the effect.
        /// </summary>
        private HashSet<GridNode> mainNodes;
        private HashSet<GridNode> weakNodes;

        public ActionNodePlayerNoosphereRangeSet(NodePlayer nodePlayer, HashSet<GridNode> mainNodes, HashSet<GridNode> weakNodes)
            : base(nodePlayer)
        {
            this.mainNodes = mainNodes;
            this.weakNodes = weakNodes;
        }

        public override void ManageGameEffects()
        {
            this.Apply((IGameEffect)new GameEffectNodePlayerNoosphereRangeSet(this.item, this.mainNodes, this.weakNodes));
        }

        public override void ManageSteps() { }
    }
}
