/*
 * Shows one objective as a line of text plus a success icon. Initialize binds the objective and
 * must come before any Refresh, because Refresh reads it. Refresh sets the row's visibility, text
 * and icon from the objective's own state or from a state passed in.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
  public class UIObjective : MonoBehaviour
  {
    [SerializeField]
    private TextMeshProUGUI txtObjective;
    [SerializeField]
    private Image imgIconObjective;
    [SerializeField]
    private Image imgIconSuccess;
        Objective objective;

    public void Initialize(Objective objective)
    {
      this.objective = objective;
    }

    public void Refresh(MissionData.MISSION_STATE missionState)
    {
      // Maps the mission outcome to an objective state. Only SUCCESS shows the icon; FAILED and
      // every other mission state are drawn as FAIL.
      switch (missionState)
      {
        case MissionData.MISSION_STATE.FAILED:
          Refresh(Objective.STATE.FAIL);
          break;
        case MissionData.MISSION_STATE.SUCCESS:
          Refresh(Objective.STATE.SUCCESS);
          break;
        default:
          Refresh(Objective.STATE.FAIL);
          break;
      }
    }

    public void Refresh(Objective.STATE? state = null)
    {
      gameObject.SetActive(objective.IsStarted());

      // When a progressive text component is present, the text is cleared and typed out again on
      // every Refresh; otherwise it is set at once.
      UIArkMechProgressiveTextMeshPro progressive = GetComponent<UIArkMechProgressiveTextMeshPro>();
      if (progressive != null)
      {
        txtObjective.text = string.Empty;
        progressive.Launch(objective.GetName());
      }
      else
      {
        txtObjective.text = objective.GetName();
      }

      state = state ?? objective.GetState();

      switch (state)
      {
        case Objective.STATE.IN_PROGRESS:
          imgIconSuccess.gameObject.SetActive(false);
          break;
        case Objective.STATE.SUCCESS:
          imgIconSuccess.gameObject.SetActive(true);
          break;
        case Objective.STATE.FAIL:
          imgIconSuccess.gameObject.SetActive(false);
          break;
      }
    }

        public Objective GetObjective()
        {
            return objective;
        }
    }
}
