/*
 * End-of-mission results screen that reveals, one section at a time, the deployment's techpriests,
 * remaining troops, killed necrons, objective outcome, rewards, awakening gauges and statistics,
 * with fixed pauses between sections. SetDeployment must be called before the window opens,
 * because every section and the close step read the stored deployment, and Setup must supply the
 * window manager that Validate closes. BeforeOpen clears content left from an earlier showing, and
 * AfterOpen starts the reveal coroutine. BeforeClose commits the outcome: on success it grants the
 * mission's pending blueprints, ship skills, troop blueprints and other objective rewards. In
 * every outcome it adds earned data and the troop, necron and techpriest rewards to the owned
 * resource, and AfterClose then clears the save's current deployment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using TMPro;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;
using Color = UnityEngine.Color;
using Object = UnityEngine.Object;

namespace Mechanicus.ArkMechanicus.UI
{
  public class UIArkMechRewardWindow : UIWindow
  {
    private Deployment deployment;
    /// <summary>
    /// Pause in seconds between reveal sections, and between individual necron and reward entries.
    /// </summary>
    private float wait = 0.5f;
    /// <summary>
    /// Shorter pause between individual techpriest and troop entries.
    /// </summary>
    private float waitShort = 0.25f;
    private UIWindowManager windowManager;
    [SerializeField]
    private UIReward rewardPrefab;
    [SerializeField]
    private UIPanel windowArmy;
    [SerializeField]
    private UIPanel windowReward;
    [SerializeField]
    private RectTransform rewardContainer;
    [SerializeField]
    private UIObjective objective;
    [SerializeField]
    private UIArkMechProgressiveTextMeshPro labelMissionStatus;
    [SerializeField]
    private UIPrefabContainer techpriestContainer;
    [SerializeField]
    private UIPrefabContainer troopContainer;
    [SerializeField]
    private UIPrefabContainer necronContainer;
    [SerializeField]
    private UIArkMechEndMissionTechpriestItem techpriestPrefab;
    [SerializeField]
    private UIArkMechEndMissionTroopItem troopPrefab;
    [SerializeField]
    private UIArkMechEndMissionNecronItem necronPrefab;
    [SerializeField]
    private UIArkMechEndMissionStatsDispatcher statsDispatcher;
    [SerializeField]
    private UIArkMechEndMissionActivityGauge activityGauge;
    [SerializeField]
    private UIArkMechEndMissionAwakeningGauge awakeGauge;
    [SerializeField]
    private UIArkMechProgressiveTextMeshPro labelAwakeningCloser;
    [SerializeField]
    private UIArkMechCostHandler costHandlerMission;
    [SerializeField]
    private GameObject techpriests;
    [SerializeField]
    private GameObject troops;
    [SerializeField]
    private GameObject necrons;
    [SerializeField]
    private GameObject objectives;
    [SerializeField]
    private GameObject rewards;
    [SerializeField]
    private GameObject awakening;
    [SerializeField]
    private GameObject statistics;
    public event Action OnClosed;

    public void Setup(UIWindowManager windowManager) => this.windowManager = windowManager;

    public void SetDeployment(Deployment deployment) => this.deployment = deployment;

    /// <summary>
    /// Listeners to OnClosed are notified before the window manager is asked to close, so they run
    /// while this window is still open.
    /// </summary>
    public void Validate()
    {
      if (this.OnClosed != null)
        this.OnClosed();
      this.windowManager.Close();
    }

    protected override void BeforeOpen()
    {
      // Removes reward entries built during a previous opening so rewards from two missions never
      // mix.
      for (int index = this.rewardContainer.childCount - 1; index >= 0; --index)
        Object.Destroy(this.rewardContainer.GetChild(index).gameObject);
      this.techpriestContainer.Clear();
      this.troopContainer.Clear();
      this.necronContainer.Clear();
      this.windowArmy.Open();
      this.windowReward.Open();
    }

    /// <summary>
    /// The reveal runs as a coroutine on this component, so deactivating its GameObject stops it
    /// partway.
    /// </summary>
    protected override void AfterOpen() => this.StartCoroutine(this.Fill());

    /// <summary>
    /// Runs the sections strictly in order, each awaited before the next, with a 0.5 s pause
    /// between them. Six such pauses add 3 s on top of the time each section spends on its own.
    /// </summary>
    private IEnumerator Fill()
    {
      FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/M_UI_panneau_MISSION_REWARD");
      this.gameObject.SetActive(true);
      // Hides the elements that later sections reveal and seeds both gauges with their starting
      // values before the first pause.
      this.Prepare();
      yield return new WaitForSeconds(this.wait);
      yield return this.SetupTechpriests();
      yield return new WaitForSeconds(this.wait);
      yield return this.SetupTroops();
      yield return new WaitForSeconds(this.wait);
      yield return this.SetupNecrons();
      yield return new WaitForSeconds(this.wait);
      yield return this.SetupObjectives();
      yield return new WaitForSeconds(this.wait);
      yield return this.SetupRewards();
      yield return new WaitForSeconds(this.wait);
      yield return this.SetupAwakening();
      yield return new WaitForSeconds(this.wait);
      yield return this.SetupStatistics();
    }

    private void Prepare()
    {
      this.objective.gameObject.SetActive(false);
      this.labelMissionStatus.gameObject.SetActive(false);
      this.costHandlerMission.gameObject.SetActive(false);
      // The awakening gauge starts from the overall countdown stored in the save, and
      // SetupAwakening later fills it toward the deployment's alarm level.
      this.awakeGauge.Populate(SaveManager.Get().dataArk.story.OverallNecronCountdown);
      this.activityGauge.Populate(this.deployment.awakeGauge);
      this.labelAwakeningCloser.gameObject.SetActive(false);
      this.statsDispatcher.gameObject.SetActive(false);
    }

    private IEnumerator SetupTechpriests()
    {
      // Builds one item per techpriest key, paired with that key's result entry, so the display
      // order follows the dictionary's enumeration order.
      using (Dictionary<TechpriestData, Deployment.TechpriestDataResult>.KeyCollection.Enumerator enumerator = this.deployment.techpriestResult.Keys.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          TechpriestData current = enumerator.Current;
          UIArkMechEndMissionTechpriestItem component = Object.Instantiate<UIArkMechEndMissionTechpriestItem>(this.techpriestPrefab);
          component.Populate(current, this.deployment.techpriestResult[current]);
          this.techpriestContainer.Push(component.transform);
        }
      }
      this.techpriests.SetActive(true);
      // All items are created first and then shown one by one. For example, four techpriests take
      // 4 × 0.25 = 1 s, followed by the 1 s trailing pause.
      foreach (UIArkMechEndMissionTechpriestItem techpriestItem in this.techpriestContainer.GetComponentsInChildren<UIArkMechEndMissionTechpriestItem>())
      {
        techpriestItem.Show();
        yield return new WaitForSeconds(this.waitShort);
      }
      yield return new WaitForSeconds(1f);
    }

    private IEnumerator SetupTroops()
    {
      using (Dictionary<EntityData, Deployment.TroopDataResult>.KeyCollection.Enumerator templateEnumerator = this.deployment.troopResult.Keys.GetEnumerator())
      {
        while (templateEnumerator.MoveNext())
        {
          EntityData template = templateEnumerator.Current;
          // Creates one troop item per entry in lifeCurrents, so a template with three recorded
          // life values yields three items sharing that template.
          using (List<int>.Enumerator lifeEnumerator = this.deployment.troopResult[template].lifeCurrents.GetEnumerator())
          {
            while (lifeEnumerator.MoveNext())
            {
              int lifeCurrent = lifeEnumerator.Current;
              UIArkMechEndMissionTroopItem instance = Object.Instantiate<UIArkMechEndMissionTroopItem>(this.troopPrefab);
              instance.Populate(template, lifeCurrent);
              this.troopContainer.Push(instance.transform);
            }
          }
        }
      }
      this.troops.SetActive(true);
      foreach (UIArkMechEndMissionTroopItem troopItem in this.troopContainer.GetComponentsInChildren<UIArkMechEndMissionTroopItem>())
      {
        troopItem.Show();
        yield return new WaitForSeconds(this.waitShort);
      }
      yield return new WaitForSeconds(1f);
    }

    private IEnumerator SetupNecrons()
    {
      this.necrons.SetActive(true);
      // A killed type can appear several times in necronsKilled. Each occurrence first looks for
      // an existing item of that type in the container and reuses it, so a type is never given a
      // second item.
      using (List<EntityDataBase.TYPE>.Enumerator enumerator = this.deployment.stats.necronsKilled.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          EntityDataBase.TYPE type = enumerator.Current;
          UIArkMechEndMissionNecronItem item = null;
          foreach (Transform current in this.necronContainer.transform)
          {
            UIArkMechEndMissionNecronItem component = current.GetComponent<UIArkMechEndMissionNecronItem>();
            if (component != null && component.type == type)
            {
              item = component;
              break;
            }
          }
          // Types with no necron config are skipped entirely, creating no item and adding no
          // pause.
          EntityControllableDataBase entityControllable = AssetLibrary.Get<MechanicusLibrary>().necronsConfig.GetConfig(type);
          if (entityControllable != null)
          {
            // A new item is instantiated only when no existing one matched. A reused item is
            // populated, pushed and shown again, with another 0.5 s pause.
            item = item != null ? item : Object.Instantiate<UIArkMechEndMissionNecronItem>(this.necronPrefab);
            item.Populate(entityControllable, type);
            this.necronContainer.Push(item.transform);
            item.Show(entityControllable);
            yield return new WaitForSeconds(this.wait);
          }
        }
      }
      yield return new WaitForSeconds(1f);
    }

    private IEnumerator SetupObjectives()
    {
      this.objectives.SetActive(true);
      this.objective.gameObject.SetActive(true);
      // The objective widget is activated even when the mission has no primary objective, but it
      // is only initialised and refreshed when one exists.
      if (this.deployment.Mission.primaryObjective != null)
      {
        FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/UI_MissionRewards/M_UI_MissionR_Objective_Quest");
        this.objective.Initialize(this.deployment.Mission.primaryObjective.GetObjective());
        this.objective.Refresh(this.deployment.missionState);
      }
      yield return new WaitForSeconds(1f);
      this.labelMissionStatus.gameObject.SetActive(true);
      // Any state other than SUCCESS is treated as failure for the label text, the colour and the
      // sound.
      string textToTransit = this.deployment.missionState != MissionData.MISSION_STATE.SUCCESS ? ScriptLocalization.HUB.Mission_End_Status_Failure : ScriptLocalization.HUB.Mission_End_Status_Success;
      this.labelMissionStatus.GetComponent<TextMeshProUGUI>().color = this.deployment.missionState != MissionData.MISSION_STATE.SUCCESS ? Color.red : Color.green;
      this.labelMissionStatus.GetComponent<TextMeshProUGUI>().fontStyle = FontStyles.UpperCase;
      if (this.deployment.missionState == MissionData.MISSION_STATE.SUCCESS)
        FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/UI_MissionRewards/M_UI_MissionR_Missions_Status_Success");
      else
        FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/UI_MissionRewards/M_UI_MissionR_Missions_Status_Fail");
      this.labelMissionStatus.Launch(textToTransit);
      yield return new WaitForSeconds(1.5f);
    }

    private IEnumerator SetupRewards()
    {
      // Only SUCCESS shows the reward list; every other state shows at most the earned data.
      if (this.deployment.missionState == MissionData.MISSION_STATE.SUCCESS)
        yield return this.SetupRewardsSuccess();
      else
        yield return this.SetupRewardsFailed();
    }

    private IEnumerator SetupRewardsFailed()
    {
      // On failure the cost handler appears only when some data was earned. With zero or less it
      // stays hidden and no pause is added.
      if (this.deployment.dataEarned > 0)
      {
        this.costHandlerMission.gameObject.SetActive(true);
        this.costHandlerMission.Initialize(this.deployment.dataEarned, false, true, false, false, null);
        yield return new WaitForSeconds(1f);
      }
    }

    private IEnumerator SetupRewardsSuccess()
    {
      // Gathers the primary objective's rewards for the final loop below; a missing objective or
      // reward list leaves this empty.
      List<MissionReward> currentRewards = new List<MissionReward>();
      if (this.deployment.Mission.primaryObjective != null && this.deployment.Mission.primaryObjective.rewards != null)
        currentRewards.AddRange(this.deployment.Mission.primaryObjective.rewards);
      // Pending blueprint rewards for this mission come from the story save. Each is wrapped in
      // its MissionReward subtype so UIReward can display it, and starts hidden until the reveal
      // loop.
      using (IEnumerator<Blueprint> enumerator = SaveManager.Get().dataArk.story.GetPendingMissionRewardBlueprints(this.deployment.Mission).GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          Blueprint reward = enumerator.Current;
          MissionRewardBlueprint bpReward = new MissionRewardBlueprint(reward);
          UIReward component = Object.Instantiate<UIReward>(this.rewardPrefab);
          RectTransform rectTransform = component.GetComponent<RectTransform>();
          // Passing false keeps the prefab's local layout values instead of preserving its world
          // position. Scale is then reset to one so the entry matches the container.
          rectTransform.SetParent(this.rewardContainer, false);
          component.transform.localScale = Vector3.one;
          component.Setup(bpReward, false);
          component.Hide();
        }
      }
      // Pending ship skill rewards are added after the blueprints, so they appear after them in
      // the reveal.
      using (IEnumerator<ShipSkill> enumerator = SaveManager.Get().dataArk.story.GetPendingMissionRewardShipSkills(this.deployment.Mission).GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          ShipSkill reward = enumerator.Current;
          MissionRewardShipSkill shipSkill = new MissionRewardShipSkill(reward);
          UIReward component = Object.Instantiate<UIReward>(this.rewardPrefab);
          RectTransform rectTransform = component.GetComponent<RectTransform>();
          rectTransform.SetParent(this.rewardContainer, false);
          component.transform.localScale = Vector3.one;
          component.Setup(shipSkill, false);
          component.Hide();
        }
      }
      // Pending troop blueprint rewards come third, following the same build-and-hide steps.
      using (IEnumerator<TroopBlueprint> enumerator = SaveManager.Get().dataArk.story.GetPendingMissionRewardTroopBlueprints(this.deployment.Mission).GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          TroopBlueprint reward = enumerator.Current;
          MissionRewardTroop missionRewardTroop = new MissionRewardTroop(reward);
          UIReward component = Object.Instantiate<UIReward>(this.rewardPrefab);
          RectTransform rectTransform = component.GetComponent<RectTransform>();
          rectTransform.SetParent(this.rewardContainer, false);
          component.transform.localScale = Vector3.one;
          component.Setup(missionRewardTroop, false);
          component.Hide();
        }
      }
      using (List<MissionReward>.Enumerator enumerator = currentRewards.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          MissionReward reward = enumerator.Current;
          // Objective rewards of the three kinds already listed from the pending save data are
          // skipped here. Only the remaining kinds get an entry of their own.
          if (!(reward is MissionRewardBlueprint) && !(reward is MissionRewardShipSkill) && !(reward is MissionRewardTroop))
          {
            UIReward component = Object.Instantiate<UIReward>(this.rewardPrefab);
            RectTransform rectTransform = component.GetComponent<RectTransform>();
            rectTransform.SetParent(this.rewardContainer, false);
            component.transform.localScale = Vector3.one;
            component.Setup(reward, true);
            component.Hide();
          }
        }
      }
      this.rewards.SetActive(true);
      // Entries are revealed in child order: blueprints, ship skills, troop blueprints, then other
      // objective rewards, each with a sound and a 0.5 s pause.
      foreach (UIReward uiReward in this.rewardContainer.GetComponentsInChildren<UIReward>())
      {
        FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/UI_MissionRewards/M_UI_MissionR_Apparition_Rewards");
        uiReward.Show();
        yield return new WaitForSeconds(this.wait);
      }
      this.costHandlerMission.gameObject.SetActive(true);
      // On success the earned data is shown last, after every reward entry, and this call also
      // passes a sound event.
      this.costHandlerMission.Initialize(this.deployment.dataEarned, false, true, false, true, "event:/UI/UI_MissionRewards/M_UI_MissionR_Blackstone_Increment");
      yield return new WaitForSeconds(1f);
    }

    private IEnumerator SetupAwakening()
    {
      this.awakening.SetActive(true);
      // The awakening gauge fill is started without being awaited, so it runs alongside the
      // activity gauge, and only the unfill is waited for. The alarm level is cast to int for the
      // gauge.
      this.StartCoroutine(this.awakeGauge.Fill((int) this.deployment.awakeGauge.GetCurrentAlarmLevel()));
      yield return this.StartCoroutine(this.activityGauge.Unfill(this.deployment.awakeGauge));
      yield return new WaitForSeconds(this.wait);
      FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/UI_MissionRewards/M_UI_MissionR_Awakening_Phrase");
      this.labelAwakeningCloser.gameObject.SetActive(true);
      // The awakening label's letter rate is raised to 200 before launching it with an empty
      // string.
      this.labelAwakeningCloser.letterPerSeconds = 200f;
      this.labelAwakeningCloser.Launch(string.Empty);
    }

    private IEnumerator SetupStatistics()
    {
      this.statistics.SetActive(true);
      this.statsDispatcher.gameObject.SetActive(true);
      // Waiting on the dispatcher means Fill finishes only once the statistics are fully
      // populated.
      yield return this.StartCoroutine(this.statsDispatcher.Populate(this.deployment.stats));
    }

    /// <summary>
    /// Commits the mission outcome to the save and resources as the window closes; the method
    /// completes in a single step.
    /// </summary>
    protected override IEnumerator BeforeClose()
    {
      if (this.deployment.missionState == MissionData.MISSION_STATE.SUCCESS)
      {
        // Only the first pending mission whose mission matches this deployment grants its rewards,
        // and the break stops the search there.
        foreach (MissionData pendingMission in SaveManager.Get().dataArk.story.GetPendingMissions())
        {
          if (pendingMission.mission == this.deployment.Mission)
          {
            foreach (Blueprint blueprintReward in pendingMission.blueprintRewards)
              SaveManager.Get().dataArk.tech.UnlockBlueprint(blueprintReward);
            foreach (ShipSkill shipSkillReward in pendingMission.shipSkillRewards)
              SaveManager.Get().dataArk.tech.AddShipSkill(shipSkillReward);
            foreach (TroopBlueprint troopBlueprintReward in pendingMission.troopBlueprintRewards)
              SaveManager.Get().dataArk.team.UnlockedTroop(troopBlueprintReward);
            break;
          }
        }
        // This uses the same filter as the display: the three kinds above are granted through the
        // pending data, and the remaining objective rewards through GetReward.
        if (this.deployment.Mission.primaryObjective != null && this.deployment.Mission.primaryObjective.rewards != null)
        {
          using (List<MissionReward>.Enumerator enumerator = this.deployment.Mission.primaryObjective.rewards.GetEnumerator())
          {
            while (enumerator.MoveNext())
            {
              MissionReward reward = enumerator.Current;
              if (!(reward is MissionRewardBlueprint) && !(reward is MissionRewardShipSkill) && !(reward is MissionRewardTroop))
                reward.GetReward();
            }
          }
        }
      }
      // These additions happen whatever the mission state. For example, 10 earned data, 5 troops,
      // 3 necrons and 2 techpriests raise the owned resource by 20.
      ArkMechanicusConfig.ResourceDataOwned += this.deployment.dataEarned;
      ArkMechanicusConfig.ResourceDataOwned += this.deployment.GetTroopsReward();
      ArkMechanicusConfig.ResourceDataOwned += this.deployment.GetNecronsReward();
      ArkMechanicusConfig.ResourceDataOwned += this.deployment.GetTechpriestsReward();
      yield break;
    }

    /// <summary>
    /// Once the window has closed, the save no longer refers to this deployment as the current one.
    /// </summary>
    protected override void AfterClose() => SaveManager.Get().dataArk.currentDeployment = null;
  }
}
