/*
 * Shows one tab page at a time: Start hooks each tab's button press to ShowTab, which activates
 * that tab's object and deactivates all the others.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITab : MonoBehaviour
{
    [System.Serializable]
    public class Tab
    {
        public UIStateButton button;
        public GameObject tab;
    }

    public List<Tab> tabs = new List<Tab>();

    private void Start()
    {
        for (int i = 0; i < tabs.Count; i++)
        {
            // This per-iteration copy lets each closure keep its own index instead of the loop's
            // final value.
            var index = i;
            tabs[i].button.OnPressed += () => ShowTab(tabs[index]);
        }
    }

    public void ShowTab(Tab tab)
    {
        foreach(var t in tabs)
        {
            if(tab == t)
            {
                t.tab.SetActive(true);
                continue;
            }

            t.tab.SetActive(false);
        }
    }
}
