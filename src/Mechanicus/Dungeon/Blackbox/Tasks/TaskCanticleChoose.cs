/*
 * Shows the canticle menu, waits until the player either picks a usable canticle or closes the
 * menu, then hands any pick to TaskCanticleActivate. Execute queues a sound and the menu, may show
 * a tutorial popup, switches input to the canticle context and then polls two fields. Those fields
 * are set only by the input handlers that Activate subscribes and Deactivate unsubscribes.
 * Activate and Deactivate also turn the battle camera off and back on. OnEnd callers learn whether
 * the menu was closed.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using ZenveVik.Inputs;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Config;
using UnityEngine;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
  public class TaskCanticleChoose : Task, ITaskActive, ITaskRestricted
  {
    /// <summary>
    /// Stays null until a pick passes its checks; once it is non-null, the wait in Execute ends.
    /// </summary>
    Canticle canticleChoose;
    bool close;
    List<Canticle> canticles;
    /// <summary>
    /// Passed through unchanged to TaskCanticleActivate.
    /// </summary>
    bool use = false;
    private System.Action<bool> onEnd;
    NodeTechpriest prayingTechpriest;
    /// <summary>
    /// When true, Execute shows the canticle tutorial popup before input is handed to the menu.
    /// </summary>
    bool baseCanticle = false;

    public TaskCanticleChoose(List<Canticle> canticles, bool use = false)
    {
      this.canticles = canticles;
      this.use = use;
    }

    public TaskCanticleChoose SetTechpriest(NodeTechpriest techpriest)
    {
      prayingTechpriest = techpriest;
      return this;
    }

    public TaskCanticleChoose SetBaseCanticle(bool value)
    {
      baseCanticle = value;
      return this;
    }

    public TaskCanticleChoose OnEnd(System.Action<bool> action)
    {
      onEnd = action;
      return this;
    }

    public bool CanExecute()
    {
      // The log reports the count of DungeonManager.canticles, but only the list given to the
      // constructor decides the result: an empty list returns false.
      Debug.Log("Canticles: " + DungeonManager.canticles.Count);
      if (canticles.Count < 1)
        return false;
      return true;
    }

    public override IEnumerator Execute()
    {
      AppendStep(new StepFmodEventPlayOneShot("event:/UI/M_UI_apparition_Menu_Cantiques"));
      AppendStep(new StepUICanticleShow(canticles));
      if (baseCanticle)
      {
        yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleCanticle.messages, SaveManager.Get().dataArk.story.tutoBattleCanticle));
      }
      AppendStep(new StepInputContext<InputContextUICanticle>());
      // Either a pick or a close ends the wait.
      yield return new WaitUntil(() => canticleChoose != null || close);
      // The 1.5 second pause happens only after a pick, so onEnd and activation come after it.
      if (!close) yield return new CustomWaitForSeconds(1.5f);
      // The callback receives true when the menu was closed and false when a canticle was picked.
      onEnd?.Invoke(close);

      if(!close) yield return Execute(new TaskCanticleActivate(canticleChoose, use).SetTechpriest(prayingTechpriest));
    }

    void ITaskActive.Activate()
    {
      InputManager.Get<InputContextUICanticle, InputInterpreterUICanticle>().OnCanticleChooseTriggered += OnCanticleChooseTriggered;
      InputManager.Get<InputContextUICanticle, InputInterpreterUICanticle>().OnCanticleCloseTriggered += OnCanticleCloseTriggered;
      BlackboxManager.DeactiveCamera();
      AddAction(ObjectiveBattle.GetCurrentActiveAction());
    }

    void ITaskActive.Deactivate()
    {
      InputManager.Get<InputContextUICanticle, InputInterpreterUICanticle>().OnCanticleChooseTriggered -= OnCanticleChooseTriggered;
      InputManager.Get<InputContextUICanticle, InputInterpreterUICanticle>().OnCanticleCloseTriggered -= OnCanticleCloseTriggered;
      BlackboxManager.ActiveCamera();
      AppendStep(new StepUICanticleClose());
      AddAction(ObjectiveBattle.GetCurrentDeactiveAction());
    }

    /// <summary>
    /// Validates the pick through the canticle's OnExecute task before accepting it. Reset and
    /// SetCanticle run first so that CanExecute checks targets for this canticle. A canticle with
    /// no OnExecute is accepted without any check.
    /// </summary>
    void OnCanticleChooseTriggered(UICanticlesBtnChoose btn, Canticle canticle)
    {
      if (canticle.OnExecute != null)
      {
        canticle.OnExecute.Reset();
        canticle.OnExecute.SetCanticle(canticle);
        ActionErrorConfig.ERROR error = canticle.OnExecute.CanExecute();
        // Only these three errors show a message. Any other non-NONE error still rejects the pick,
        // but silently.
        switch (error)
        {
          case ActionErrorConfig.ERROR.COGNITION_FULL:
            AppendStep(new StepUIErrorMessageMiddleShow(I2.Loc.ScriptLocalization.UI.ErrorCognitionGaugeFull, 1.3f));
            break;
          case ActionErrorConfig.ERROR.NO_TARGET_AVAILABLE:
            AppendStep(new StepUIErrorMessageMiddleShow(I2.Loc.ScriptLocalization.UI.ErrorNoAvailableTarget, 1.3f));
            break;
          case ActionErrorConfig.ERROR.HP_ALREADY_FULL:
            AppendStep(new StepUIErrorMessageMiddleShow(I2.Loc.ScriptLocalization.UI.ErrorNoTargetToHeal, 1.3f));
            break;
        }
        if (error != ActionErrorConfig.ERROR.NONE) return;
      }
      
      // Storing the pick releases the wait in Execute.
      canticleChoose = canticle;
      btn.Trigger();
    }

    void OnCanticleCloseTriggered()
    {
      // Queues its own close step. Deactivate queues another one when the task ends.
      AppendStep(new StepUICanticleClose());
      close = true;
    }
  }
}
