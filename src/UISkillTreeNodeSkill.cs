/*
 * Colours a skill node's image red once any point is spent on it and otherwise leaves the authored
 * colour. Setup stores the node and applies the colour in one step, so it must run after Awake has
 * cached the Image; the click handler does nothing.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UISkillTreeNodeSkill : MonoBehaviour, IPointerClickHandler
{
    private Image image;
    private SkillTreeNodeSkill node;

    private void Awake()
    {
        image = GetComponent<Image>();
    }
    public void Setup(SkillTreeNodeSkill node)
    {
        this.node = node;

        if (node != null && node.GetSpentPoint() > 0)
        {
            image.color = Color.red;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
    }
}
