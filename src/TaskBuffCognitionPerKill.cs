/*
 * Runs on a kill by the buffed node and grants buff.cpPerKill cognition points to that node's
 * player. It plays a size-scaled extraction VFX and a HUD line first. Nothing happens if the
 * cognition gauge is already full.
 */
using System.Collections;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Data.Constants;

public class TaskBuffCognitionPerKill : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<BuffCognitionPerKill>, Mechanicus.Dungeon.Blackbox.Tasks.ITaskBuffKill
{
    /// <summary>
    /// Set through SetTarget from the ITaskBuffKill interface.
    /// </summary>
    INode target = null;
    
    public TaskBuffCognitionPerKill()
    {
    }

    public override IEnumerator Execute()
    {
        if(nodeBuffable == null)
        {
            yield break;
        }

        // This check comes before any step is appended, so a full gauge shows no VFX or text
        // either.
        if(SearchNodePlayerConstraints.IsCognitionGaugeFull())
        {
            yield break;
        }

        // Scaling by GetSize makes the effect grow with the node, for example three times larger
        // on a node of size 3.
        AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cognitionExtractionAlone, nodeBuffable.GetCenterPosition(), Vector3.forward)
            .SetScale(Vector3.one * nodeBuffable.GetSize()));
        AppendStep(new StepHUDINodeTextInfoShow(nodeBuffable, 1.3f)
            .SetLine3(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Cognition, new object[] { buff.cpPerKill }), ColorConstant.cognitionUIColor));
        // Points go to GetNodePlayer of the buffed node, not to DungeonManager.GetMechanicus as in
        // the other cognition tasks.
        yield return Execute(new Mechanicus.Dungeon.Blackbox.Tasks.TaskNodePlayerTacticalPointAdd(nodeBuffable.GetNodePlayer(), buff.cpPerKill));
    }

    public void SetTarget(INode node)
    {
        target = node;
    }
}
