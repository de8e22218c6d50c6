/*
 * Invalid while the pause menu window is active in the hierarchy or the story manager reports a
 * story in progress; valid otherwise.
 */
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.UI.Window;
using UnityEngine;
public class UIConstraintHubEscapeMenu : UIConstraint
{
    public override bool IsValid()
    {
        if (UIArkMechanicusWindow.GetWindow<UIWindowMenuPause>().gameObject.activeInHierarchy
            || UIArkMechanicus.storyManager.InProgress())
        {
            return false;
        }
        return true;
    }
}
