/*
 * Represents one canticle slot. A filled slot shows the canticle's icon; an empty one shows a
 * half-transparent rollover image as a placeholder. Select stores the canticle, redraws and raises
 * onChange, even when the value is the same. Hovering shows the rollover at full opacity and
 * raises onRollover, and leaving redraws the resting state and raises onRollout.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Canticles;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIArkMechDeployCanticle : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public Image icon;
    public Image iconRollover;

    public System.Action<UIArkMechDeployCanticle> onClick;
    public System.Action<UIArkMechDeployCanticle> onRollover;
    public System.Action<UIArkMechDeployCanticle> onRollout;
    public System.Action onChange;

    private Canticle canticle;

    // Accessors
    public Canticle Canticle
    {
        get
        {
            return canticle;
        }
    }

    public void Select(Canticle canticle)
    {
        this.canticle = canticle;
        Refresh();
        if (onChange != null) onChange();
    }

    private void Refresh()
    {
        if (this.canticle != null)
        {
            this.icon.sprite = canticle.icon;
            this.icon.color = Color.white;
            this.iconRollover.gameObject.SetActive(false);
        }
        else
        {
            this.icon.sprite = null;
            this.icon.color = Color.clear;
            this.iconRollover.gameObject.SetActive(true);
            this.iconRollover.color = new Color(1, 1, 1, 0.5f);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Right-clicking a filled slot raises onRollout and clears it through Select(null), which
        // also raises onChange. Any other click, including a right-click on an empty slot, goes to
        // onClick.
        if (eventData.button == PointerEventData.InputButton.Right && this.canticle != null) // Right Click
        {
            if (this.onRollout != null)
                this.onRollout(this);
            this.Select(null);
        }
        else if (this.onClick != null)
        {
            this.onClick(this);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        this.iconRollover.gameObject.SetActive(true);
        this.iconRollover.color = Color.white;
        if (this.onRollover != null)
            this.onRollover(this);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // Refresh is used rather than a plain hide, so the rollover ends up hidden for a filled
        // slot or as the half-alpha placeholder for an empty one.
        this.Refresh();
        if (this.onRollout != null)
            this.onRollout(this);
    }
}
