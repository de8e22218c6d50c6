/*
 * Highlights each remaining destroyable target of a Szaregon kill objective with a VFX at its
 * centre. It records that VFX on the node so the matching Deactive action can destroy it later.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleObjectiveKillSzaregonActive : ActionItem<ObjectiveKillSzaregon>
    {
        public ActionBattleObjectiveKillSzaregonActive(ObjectiveKillSzaregon objective) : base(objective)
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            //Nothing
        }

        public override void ManageSteps()
        {
            foreach (INodeDestroyable nodeDestroyable in item.GetRemainingDestroyables())
            {
                // The scale is uniform in the node's size: a size of 2 gives (2, 2, 2).
                StepVFXPlay<VFX> stepVfxPlay = new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().highlightDestroyObjective, nodeDestroyable.GetCenterPosition()).SetScale(Vector3.one * nodeDestroyable.GetSize());
                // The VFX is stored on the node while the step is being built, before the step
                // plays.
                nodeDestroyable.Get().vfxDestroyObjective = stepVfxPlay.GetVfx();

                AppendStep(stepVfxPlay);
            }
        }
    }
}
