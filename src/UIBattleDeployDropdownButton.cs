/*
 * Deployment drop-down. Select asks each child node button in order to take the node, and marks
 * btnRef selected only if one of them does.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.UI;

public class UIBattleDeployDropdownButton : MonoBehaviour
{
    public UIBattleDeployNodeButton btnRef;
    public UIPrefabContainer container;
    public UIPanel panel;
    public Image portrait;

    void Start()
    {
    }

    public void Select(INodePlayable nodePlayable)
    {
        // Every child needs a UIBattleDeployNodeButton, because the result is used without a null
        // check; children after the first match are not asked.
        foreach(Transform child in container.transform)
        {
            UIBattleDeployNodeButton nodeButton = child.GetComponent<UIBattleDeployNodeButton>();
            if(nodeButton.Select(nodePlayable, false))
            {
                btnRef.Select(nodePlayable, true);
                return;
            }
        }
        btnRef.Select(nodePlayable, false);
    }

    public void Add(Transform item)
    {
        container.Push(item);
    }

    public void Hide()
    {
        panel.Close();
    }
}
