/*
 * When a hit comes from a node whose player is of the Necron faction, plays an effect on the
 * buffed node, shows a cognition label over it and then runs a task that adds one tactical point.
 * The source has to be set through SetSource before Execute runs; left unset it stays null and the
 * task ends at once.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;
using System.Collections.Generic;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffDeadScanHit : TaskBuff<BuffDeadScan>, ITaskBuffHit
    {
        private INode source;

        public override IEnumerator Execute ()
        {
            INodePlayer nodePlayer = source as INodePlayer;
            if (nodePlayer == null || nodePlayer.GetPlayer ().Faction.type != Faction.TYPE.NECRON)
            {
                yield break;
            }

            if (nodeBuffable == null)
            {
                yield break;
            }

            // The effect's scale is the node's size times one, so a node of size 2 gets an effect
            // at twice unit scale.
            AppendStep (
                new StepVFXPlay<VFX> (
                    AssetLibrary.Get<VFXLibrary> ().cognitionExtractionAlone,
                    nodeBuffable.GetCenterPosition (),
                    Vector3.forward
                ).SetScale (Vector3.one * nodeBuffable.GetSize ())
            );

            AppendStep (
                new StepHUDINodeTextInfoShow (
                    nodeBuffable,
                    1.3f
                ).SetLine3 (
                    I2LocalizationManager.Format (I2.Loc.ScriptLocalization.Effects.HUD_Gain_Cognition, 1),
                    ColorConstant.cognitionUIColor
                )
            );

            // The point goes to the player of the buffed node, not to the source's player, and the
            // 1 here matches the 1 formatted into the label.
            yield return Execute (new TaskNodePlayerTacticalPointAdd (nodeBuffable.GetNodePlayer (), 1));
        }

        void ITaskBuffHit.SetSource (INode node)
        {
            this.source = node;
        }
    }
}
