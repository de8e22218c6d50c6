/*
 * Initiative gauge. Refresh shows the gauge and rotates the needle over 2 s with back easing to an
 * angle set by the initiative value. Hovering shows a localized label through a child HUDTextInfo,
 * and leaving force-hides it.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using Mechanicus.Data.Missions;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIExploInitiative : MonoBehaviour, IUIElement, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject needle;

    private void Start()
    {
    }

    public void SetState()
    {

    }

    public void Initialize()
    {
    }

    public void Refresh(int initiative)
    {
        gameObject.SetActive(true);

        //INITIATIVE >>
        float angle = -45;
        if (initiative == 1) angle = -6;
        if (initiative == -1) angle = -78;

        needle.transform.DOKill();
        // DOKill first, so a new Refresh replaces a rotation still in progress.
        needle.transform.DOLocalRotate(new Vector3(0, 0, angle), 2).SetEase(Ease.InOutBack);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // includeInactive is true, so the label is found even while its object is inactive.
        GetComponentInChildren<HUDTextInfo>(true).SetLine1(I2.Loc.ScriptLocalization.UI.Initiative, Color.white);
        GetComponentInChildren<HUDTextInfo>(true).ShowLine1();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        GetComponentInChildren<HUDTextInfo>(true).ForceHide();
    }
}
