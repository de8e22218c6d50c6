/*
 * Colours an equipment node's image by the points spent on it: 1 gives blue, 2 magenta, 3 red, and
 * any other positive count green. With no node or zero points, the colour is left unchanged. Setup
 * stores the node and refreshes; the click handler does nothing.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UISkillTreeNodeEquipment : MonoBehaviour, IPointerClickHandler
{
    private Image image;
    private SkillTreeNodeEquipment node;

    private void Awake()
    {
        image = GetComponent<Image>();
    }
    public void Setup(SkillTreeNodeEquipment node)
    {
        this.node = node;
        Refresh();
    }

    void Refresh()
    {
        if(node != null && node.GetSpentPoint() > 0)
        {
            // Green is the fallback for positive counts other than 1, 2 or 3, such as 4.
            image.color = Color.green;
            if (node.GetSpentPoint() == 1)
                image.color = Color.blue;
            if (node.GetSpentPoint() == 2)
                image.color = Color.magenta;
            if (node.GetSpentPoint() == 3)
                image.color = Color.red;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
    }
}
