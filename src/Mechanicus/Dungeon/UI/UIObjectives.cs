/*
 * Lists mission and battle objectives as UIObjective rows under two titled containers. Each Show
 * method rebuilds its container from the given objectives and keeps the rows in a list that the
 * matching Refresh walks. The Hide methods only deactivate titles and containers, leaving rows in
 * place for the next Refresh. Each mission row shows or hides by its own started state, while the
 * battle rows are narrowed to one.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
  public class UIObjectives : MonoBehaviour, IUIElement
  {
    [SerializeField]
    private UIObjective prefabObjective;
    [SerializeField]
    private GameObject goMissionTitle;
    [SerializeField]
    private Transform containerMissionObjectives;
    [SerializeField]
    private GameObject goBattleTitle;
    [SerializeField]
    private Transform containerBattleObjectives;
    private List<UIObjective> missionObjectives = new List<UIObjective>();
    private List<UIObjective> battleObjectives = new List<UIObjective>();

    public void Initialize()
    {
      Hide();
    }

    public void ShowMissionObjectives(IEnumerable<ObjectiveDungeon> objectives)
    {
      // Destroy is deferred to the end of the frame, so old rows still sit in the container while
      // new ones are added. The list is cleared so Refresh never touches them.
      foreach (Transform item in containerMissionObjectives)
        Destroy(item.gameObject);
      missionObjectives.Clear();
      foreach (ObjectiveDungeon objective in objectives)
      {
        UIObjective objective2 = Instantiate(prefabObjective, containerMissionObjectives);
        objective2.Initialize(objective);
        missionObjectives.Add(objective2);
      }
      goMissionTitle.SetActive(true);
      containerMissionObjectives.gameObject.SetActive(true);
    }

    public void RefreshMissionObjectives()
    {
      foreach (UIObjective missionObjective in missionObjectives)
        missionObjective.Refresh();
    }

    public void HideMissionObjectives()
    {
      goMissionTitle.SetActive(false);
      containerMissionObjectives.gameObject.SetActive(false);
    }

    public void ShowBattleObjectives(IEnumerable<ObjectiveBattle> objectives)
    {
      foreach (Transform item in containerBattleObjectives)
        Destroy(item.gameObject);
      battleObjectives.Clear();
      foreach (ObjectiveBattle objective in objectives)
      {
        UIObjective objective2 = Instantiate(prefabObjective, containerBattleObjectives);
        objective2.Initialize(objective);
        battleObjectives.Add(objective2);
        // Battle rows start hidden; RefreshBattleObjectives decides which one appears.
        objective2.gameObject.SetActive(false);
      }
      goBattleTitle.SetActive(true);
      containerBattleObjectives.gameObject.SetActive(true);
    }

    public void RefreshBattleObjectives()
    {
            bool isSetObjectiveOn = false;

            // Walks from last to first, shows only the last started objective and hides every
            // earlier row. With three rows where the first two are started, row 2 is left as it
            // was, row 1 is refreshed and shown, and row 0 is hidden.
            for (var i = battleObjectives.Count - 1; i >= 0; i--)
            {
                var objectiveUI = battleObjectives[i];
                var objective = objectiveUI.GetObjective();

                if (isSetObjectiveOn)
                {
                    objectiveUI.gameObject.SetActive(false);
                    continue;
                }

                if (objective.IsStarted())
                {
                    objectiveUI.Refresh();
                    isSetObjectiveOn = true;
                }
            }
        }

    public void HideBattleObjectives()
    {
      goBattleTitle.SetActive(false);
      containerBattleObjectives.gameObject.SetActive(false);
    }

    public void Hide()
    {
      HideMissionObjectives();
      HideBattleObjectives();
    }

    public Transform GetContainerBattleObjectives()
    {
      return containerBattleObjectives;
    }
  }
}
