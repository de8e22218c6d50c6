/// <summary>
/// A button that shows how many canticles are available. Refresh activates it, writes the count and
/// sets the button state to disabled at zero and normal otherwise. A press dispatches the
/// canticle-open input event, through a handler that Start subscribes to Button.OnPressed, so
/// presses are handled only after Start has run. Hovering fills and shows the first line of a child
/// HUDTextInfo with the localized button label, and leaving forces that info to hide. The true
/// argument also finds the HUDTextInfo when it is inactive.
/// </summary>
public class UIExploCanticle : UIStateButtonEffect, Mechanicus.Dungeon.UI.IUIElement, UnityEngine.EventSystems.IPointerEnterHandler, UnityEngine.EventSystems.IPointerExitHandler
{

	public TMPro.TextMeshProUGUI label;

	void Start()
	{
		Button.OnPressed += Pressed;
	}

	public void Refresh(int nbCanticles)
	{
		this.gameObject.SetActive(true);
		this.label.text = nbCanticles.ToString();

		// Only exactly zero disables the button. Any other value, negative ones included, sets the
		// normal state.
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
		Mechanicus.Dungeon.Input.InputEvents.OnCanticleOpenTriggered.Dispatch();
	}

	public void Initialize()
	{
	}

	public void Show()
	{
		this.gameObject.SetActive(true);
	}

	public void Hide()
	{
		this.gameObject.SetActive(false);
	}

    void UnityEngine.EventSystems.IPointerEnterHandler.OnPointerEnter(UnityEngine.EventSystems.PointerEventData eventData)
    {
        GetComponentInChildren<Mechanicus.Dungeon.HUD.HUDTextInfo>(true).SetLine1(I2.Loc.ScriptLocalization.UI.BtnCanticles, UnityEngine.Color.white);
        GetComponentInChildren<Mechanicus.Dungeon.HUD.HUDTextInfo>(true).ShowLine1();
    }
    void UnityEngine.EventSystems.IPointerExitHandler.OnPointerExit(UnityEngine.EventSystems.PointerEventData eventData)
    {
        GetComponentInChildren<Mechanicus.Dungeon.HUD.HUDTextInfo>(true).ForceHide();
    }
}
