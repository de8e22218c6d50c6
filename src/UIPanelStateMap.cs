/*
 * A serializable pair of values keyed by panel state. Get returns open for any STATE value other
 * than OPEN or CLOSE.
 */
using System;
using InspectorAttributes;
using UnityEngine;

[Serializable]
public class UIPanelStateMap<T>
{
    [NodeStyle]
    public T open;
    [NodeStyle]
    public T close;


    public T Get(UIPanel.STATE s)
    {
        switch (s)
        {
            case UIPanel.STATE.OPEN:
                return open;
            case UIPanel.STATE.CLOSE:
                return close;
        }
        return open;
    }
}
