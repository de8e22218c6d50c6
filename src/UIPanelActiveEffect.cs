/*
 * Turns a target object on while its UIPanel is open and off while it is closed, on every state
 * change, whether instant or not.
 */
using UnityEngine;

public class UIPanelActiveEffect : UIPanelEffect
{
    public GameObject target;

    // Use this for initialization
    void Awake()
    {
        Panel.OnChangeState += (s, instant) =>
        {
            
            if (s == UIPanel.STATE.OPEN)
            {
                target.SetActive(true);
            }
            else
            {
                target.SetActive(false);
            }
        };
    }
}
