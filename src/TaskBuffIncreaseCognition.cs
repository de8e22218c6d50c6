/*
 * Grants cognition points to the Mechanicus player from any Buff type. The buffed node plays a
 * praying animation with a camera focus. After the points are added, a VFX and a two-line HUD text
 * appear, and a wait follows.
 */
using System.Collections;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

public class TaskBuffIncreaseCognition<T> : Mechanicus.Dungeon.Blackbox.Tasks.TaskBuff<T> where T : Buff
{
    /// <summary>
    /// Both constructors overwrite this value, so the initial 1 is never what Execute reads.
    /// </summary>
    private int pointToAdd = 1;

    /// <summary>
    /// This overload leaves nodeBuffable as set by the base or its caller, and Execute dereferences
    /// it.
    /// </summary>
    public TaskBuffIncreaseCognition(int pointToAdd) : base()
    {
        this.pointToAdd = pointToAdd;
    }

    public TaskBuffIncreaseCognition(INodeBuffable nodeBuffable, int pointToAdd) : base()
    {
        this.nodeBuffable = nodeBuffable;
        this.pointToAdd = pointToAdd;
    }

    public override IEnumerator Execute()
    {
        // Proceeds only while the cognition gauge is not full.
        if (SearchNodePlayerConstraints.IsCognitionGaugeFull()) yield break;
        // The third argument, 2, is passed only in this task's camera step.
        AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeBuffable.GetCenterPosition(), 2));
        AppendStep(new StepINodeAnimateStateFactory(nodeBuffable, NodeConfig.TRIGGER.Praying, true));
        AppendStep(new StepWait(1.3f));
        // The points are added before the VFX and HUD steps are appended, so those steps come
        // after the add in sequence.
        yield return Execute(new Mechanicus.Dungeon.Blackbox.Tasks.TaskNodePlayerTacticalPointAdd(DungeonManager.GetMechanicus(), pointToAdd));
        AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cognitionExtractionAlone, nodeBuffable.GetCenterPosition(), nodeBuffable.GetCenterPosition()));
        AppendStep(new StepHUDINodeTextInfoShow(nodeBuffable, 1.3f)
            .SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition, new object[] { pointToAdd }), ColorConstant.cognitionUIColor)
            .SetLine2(I2LocalizationManager.TranslateAndFormat("Skill/EnhancedAnalyticsName", new object[] { }), Color.white));
        AppendStep(new StepWait(1.3f));
    }
}
