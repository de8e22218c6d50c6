/*
 * Opens the canticle menu from the HUD. It shows how many canticles are available and disables
 * itself when there are none. A press, received through the inherited Button's OnPressed event,
 * dispatches OnCanticleOpenTriggered. Hovering shows a localized label through a child
 * HUDTextInfo, and leaving hides it.
 */
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

public class UICanticleOpen: UIStateButtonEffect, IUIElement, IPointerEnterHandler, IPointerExitHandler
{
    public TextMeshProUGUI label;

    // Start is called before the first frame update
    void Start()
    {
        // The subscription happens in Start, so presses before this object's first frame are not
        // forwarded.
        Button.OnPressed += Pressed;
    }
    
    public void Refresh(int nbCanticles)
    {
        this.label.text = nbCanticles.ToString();
        // A count of zero puts the UIStateButton in its DISABLE state; any other count restores
        // NORMAL.
        if (nbCanticles == 0)
        {
            this.GetComponent<UIStateButton>().SetState(UIStateButton.STATE.DISABLE);
        }
        else
        {
            this.GetComponent<UIStateButton>().SetState(UIStateButton.STATE.NORMAL);
        }
    }
    
    private void Pressed()
    {
        InputEvents.OnCanticleOpenTriggered.Dispatch();
    }

    #region Interface
    void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
    {
        // The HUDTextInfo is searched for including inactive children, so the tooltip can be found
        // even while it is hidden.
        this.GetComponentInChildren<HUDTextInfo>(true).SetLine1(I2.Loc.ScriptLocalization.UI.BtnCanticles, Color.white);
        this.GetComponentInChildren<HUDTextInfo>(true).ShowLine1(-1f);
    }

    void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
    {
        this.GetComponentInChildren<HUDTextInfo>(true).ForceHide();
    }

    public void Initialize()
    {
        this.Hide();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
