/*
 * Base for components that react to the UIPanel on the same GameObject, which is looked up on
 * first access to Panel.
 */
using UnityEngine;

public abstract class UIPanelEffect : MonoBehaviour
{
    private UIPanel panel;
    public UIPanel Panel
    {
        get
        {
            if (panel == null)
            {
                panel = GetComponent<UIPanel>();
            }
            return panel;
        }
    }
}
