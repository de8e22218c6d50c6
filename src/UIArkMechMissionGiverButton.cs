/*
 * Shows a mission giver's portrait on an icon button. It opens or closes its own noosphere panel,
 * tints the icon for select, focus and blur, and shows or hides a new-mission popup.
 */
using UnityEngine;
using UnityEngine.UI;

using Mechanicus.ArkMechanicus.UI;

public class UIArkMechMissionGiverButton : UIIconButton
{
    public Character missionGiver;

    public UIPanel newMissionPopup;

    UIPanel selfPanel;

    void Awake()
    {
        selfPanel = GetComponent<UIPanel>();
    }

    // Start is called before the first frame update
    void Start()
    {
        base.Start();
        if (missionGiver == null)
            return;

        icon.sprite = missionGiver.portrait;
        // Uses the noosphere material when one is set, and the normal portrait material otherwise.
        icon.material = missionGiver.matPortraitNoosphere != null ? missionGiver.matPortraitNoosphere : missionGiver.matPortrait;

        // disable popup when gameObject disabled
        if (selfPanel != null)
        {
            OnChangeState += DisablePopupWhenDisabled;
            // Called once with the current state, so the handler's effect applies from the start
            // and not only after the first state change.
            DisablePopupWhenDisabled(state);
        }
    }

	public void ShowNoosphere()
    {
        if (selfPanel != null)
            selfPanel.Open(true);
    }
    public void HideNoosphere()
    {
		if (selfPanel != null)
			selfPanel.Close();
		// The mission window's message is stopped only when that window can be found.
		var window = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
        if(window != null)
		    window.StopMessage();
	}


    public void Select()
    {
        icon.color = Color.white;
    }

    public void Focus()
    {
        // Multiplying Color.white scales alpha as well, so focus gives 0.75 in all four channels
        // and blur gives 0.5.
        icon.color = Color.white * 0.75f;
    }

    public void Blur()
    {
        icon.color = Color.white * 0.5f;
    }

    public void OpenNewMissionPopup()
    {
        newMissionPopup.gameObject.SetActive(true);
        newMissionPopup.Open();
    }

    public void CloseNewMissionPopup()
    {
        newMissionPopup.Close(true);
        newMissionPopup.gameObject.SetActive(false);
    }

    // ---- priv
    void DisablePopupWhenDisabled(STATE state)
    {
        selfPanel.active = true;
    }
}
