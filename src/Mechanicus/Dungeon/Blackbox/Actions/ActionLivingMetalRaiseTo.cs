/*
 * Moves a living-metal block to a height and then updates the grid under it. ManageSteps appends
 * the raise step with OnRaiseEnded as its callback, and ManageGameEffects is empty, so grid
 * changes wait until that step invokes it. The callback rescans and sets walkability on each
 * footprint cell in each grid room, refreshes the HUD, flushes A* graph updates, and then runs the
 * caller's callback.
 */
using System;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionLivingMetalRaiseTo : ActionItem<LivingMetal>
    {
        private float height;
        private float duration;
        private System.Action onMetalRaiseEnded;

        public ActionLivingMetalRaiseTo(LivingMetal livingMetal, float height, float duration = 0f, System.Action onMetalRaiseEnded = null) : base(livingMetal)
        {
            this.height = height;
            this.duration = duration;
            this.onMetalRaiseEnded = onMetalRaiseEnded;
        }

        public override void ManageGameEffects()
        {

        }

        public override void ManageSteps()
        {
            AppendStep(new StepLivingMetalRaiseTo(item, height, duration, OnRaiseEnded));
        }

        void OnRaiseEnded()
        {
            for (var x = 0; x < item.Dimensions.x; x++)
            {
                for (var z = 0; z < item.Dimensions.z; z++)
                {
                    foreach (var gridRoom in Data.Level.BattleManager.GridManager.GetGrids())
                    {
                        var gridNode =
                            gridRoom.GetNode(new Vector3(item.OriginPosition.x + x, item.transform.position.y,
                                item.OriginPosition.z + z));
                        // Any height of 0 or less makes the cells walkable; e.g. raising to 1.5
                        // blocks them, and lowering to 0 frees them.
                        var walkable = height <= 0f;

                        Apply(new GameEffectGridNodeAStarScan(gridNode));
                        Apply(new GameEffectGridNodeWalkable(gridNode, walkable, true));
                        AppendStep(new StepHUDGridRefreshPosition(gridNode));
                    }
                }
            }

            AstarPath.active.FlushGraphUpdates();

            onMetalRaiseEnded?.Invoke();
        }
    }
}
