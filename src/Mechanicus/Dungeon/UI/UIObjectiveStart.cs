/*
 * Plays the mission-title banner: Display resets and tweens each element, and Hide deactivates the
 * container. The fade-out alone never deactivates it.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
  public class UIObjectiveStart : MonoBehaviour, IUIElement
  {
    public CanvasGroup canvasGroup;
    public RectTransform containerGameObject;
    public Image imgBG;
    public Image imgLineTop;
    public Image imgLineBottom;
    public TextMeshProUGUI textObjectiveName;

    public void Initialize()
    {
      Hide();
    }

    public void Display(string objectiveName, float duration)
    {
      containerGameObject.gameObject.SetActive(true);
      textObjectiveName.text = objectiveName;
      FmodExtensions.SafePlayOneShotAttached(base.gameObject, "event:/UI/UI_EXPLORATION/M_EXPLO_Titre_de_la_Mission");
      containerGameObject.DOKill();
      containerGameObject.anchoredPosition = new Vector2(0.0f, 0.0f);
      // Timeline from the call: the container rises 300 units over 1 s while the background fades
      // to half alpha. From 0.5 s, both lines grow from zero width to full and the text fades in
      // over 0.5 s.
      containerGameObject.DOAnchorPosY(300f, 1f);
      imgBG.transform.DOKill();
      imgBG.color = new Color(imgBG.color.r, imgBG.color.g, imgBG.color.b, 0.0f);
      imgBG.DOFade(0.5f, 1f);
      imgLineTop.transform.DOKill();
      imgLineTop.transform.localScale = new Vector3(0.0f, 1f, 1f);
      imgLineTop.transform.DOScaleX(1f, 1f).SetDelay(0.5f);
      imgLineBottom.transform.DOKill();
      imgLineBottom.transform.localScale = new Vector3(0.0f, 1f, 1f);
      imgLineBottom.transform.DOScaleX(1f, 1f).SetDelay(0.5f);
      textObjectiveName.DOKill();
      textObjectiveName.color = new Color(textObjectiveName.color.r, textObjectiveName.color.g, textObjectiveName.color.b, 0.0f);
      ((Graphic) textObjectiveName).DOFade(1f, 0.5f).SetDelay(0.5f);
      canvasGroup.DOKill();
      canvasGroup.alpha = 1f;
      // The whole group fades out over 0.25 s after duration seconds, so a duration of 3 ends the
      // fade at 3.25 s. Alpha is set back to 1 first because a previous call leaves it at 0.
      canvasGroup.DOFade(0.0f, 0.25f).SetDelay(duration);
    }

    public void Hide()
    {
      containerGameObject.gameObject.SetActive(false);
    }
  }
}
