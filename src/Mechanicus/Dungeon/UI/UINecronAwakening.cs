/*
 * Runs the panel shown when the dungeon's awakening rises. Show opens it and starts the Display
 * coroutine. Display reveals the modifier's icon and localized description, fills the level gauge
 * from empty to full, then switches the level label from the previous level to the current one and
 * reveals the continue button. Hide deactivates the panel and its effects, and Initialize starts
 * the panel hidden. Clicking continue only dispatches an input event; nothing here closes the
 * panel.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using System.Collections;
using DG.Tweening;
using FMODUnity;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
  public class UINecronAwakening : MonoBehaviour, IUIElement
  {
    [SerializeField]
    private TextMeshProUGUI txtBuffDescription;
    [SerializeField]
    private Image imgBuff;
    [SerializeField]
    private UIAwakeLevelPopup awakeLevelPopup;
    [SerializeField]
    private Image imgBanner;
    [SerializeField]
    private UIButtonGreen btnContinue;
    [SerializeField]
    private GameObject goFXParent;
    private Coroutine displayCoroutine;

    public void Initialize()
    {
      Hide();
    }

    public void Hide()
    {
      if (displayCoroutine != null)
        StopCoroutine(displayCoroutine);
      gameObject.SetActive(false);
      goFXParent.SetActive(false);
    }

    public void Show(DungeonModifier modifier)
    {
      awakeLevelPopup.Show();
      // Stops any gauge tween left over from an earlier showing, so it cannot keep filling over
      // the reset done in Display.
      awakeLevelPopup.imgGauge.DOKill();
      this.gameObject.SetActive(true);
      this.GetComponent<UIPanel>().Open();
      this.StartCoroutine(Display(modifier));
      FmodExtensions.SafePlayOneShotAttached(base.gameObject, "event:/UI/UI_EXPLORATION/M_EXPLO_Panneau_NECRON_Awakening");
      FmodExtensions.SafePlayOneShotAttached(base.gameObject, "event:/UI/UI_EXPLORATION/M_EXPLO_NecronAwakening_VFX_Cercle_Vert");
    }

    private IEnumerator Display(DungeonModifier modifier)
    {
      // Shows the level before the rise: an alarm level of 3 reads "2", and level 0 is clamped to
      // "0" rather than "-1".
      awakeLevelPopup.labelAwakeLevel.text = Mathf.Max(0, (int) DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel() - 1).ToString();
      awakeLevelPopup.imgGauge.fillAmount = 0.0f;
      goFXParent.SetActive(false);
      btnContinue.gameObject.SetActive(false);
      imgBuff.gameObject.SetActive(false);
      txtBuffDescription.gameObject.SetActive(false);
      yield return new WaitForSeconds(0.5f);
      imgBanner.sprite = AssetLibrary.Get<MechanicusLibrary>().GetSectorSprite(DungeonManager.mission.tileset);
      imgBuff.gameObject.SetActive(true);
      imgBuff.sprite = modifier.icon;
      txtBuffDescription.gameObject.SetActive(true);
      txtBuffDescription.text = string.Empty;
      txtBuffDescription.GetComponent<UIArkMechProgressiveTextMeshPro>().Launch(ScriptLocalization.Get(modifier.description));
      // ChangeStartValue makes the fill start at 0 whatever the gauge currently holds. The
      // coroutine resumes only once this one-second linear fill ends.
      yield return awakeLevelPopup.FillTo(1f, 1f, Ease.Linear).ChangeStartValue(0.0f, -1f).WaitForCompletion();
      goFXParent.SetActive(true);
      awakeLevelPopup.imgGauge.fillAmount = 0.0f;
      // Once the gauge is full it empties again and the label jumps to the current level, 3 in the
      // example above.
      awakeLevelPopup.labelAwakeLevel.text = ((int) DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel()).ToString();
      btnContinue.gameObject.SetActive(true);
    }

    public void OnClickContinue()
    {
      InputEvents.OnBtnContinueNecronAwakeningClicked.Dispatch();
    }
  }
}
