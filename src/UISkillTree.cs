/*
 * Displays a skill tree. Start clones the assigned SkillTree with Instantiate so this view works
 * on its own copy, logs the copy, and calls Refresh. Refresh destroys the existing children, then
 * creates one skill or equipment node view per node of the first branch and hands each view its
 * data node. Nodes of any other type get no view.
 */
using System;
using System.Linq;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Skills;
using TMPro;
using UnityEngine;
using UnityEngine.UI;



public class UISkillTree : MonoBehaviour
{
    public SkillTree skillTree;
    /// <summary>
    /// The runtime copy made in Start; Refresh reads this one, not skillTree.
    /// </summary>
    public SkillTree tree;

    private SkillTreeData data;

    public UISkillTreeNodeSkill nodeSkillPrefab;
    public UISkillTreeNodeEquipment nodeEquipmentPrefab;

    void Start()
    {
        tree = Instantiate(skillTree);
        Debug.Log(tree);
        Debug.Log(tree.branches.Count);
        Refresh();
    }

    void Refresh()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).gameObject);
        }

        // Only branch 0 is drawn; a tree with no branches throws here.
        foreach (var node in tree.branches[0].nodes)
        {
            if (node is SkillTreeNodeSkill)
            {
                var uiNode = Instantiate(nodeSkillPrefab, transform);
                uiNode.Setup(node as SkillTreeNodeSkill);
            }

            if (node is SkillTreeNodeEquipment)
            {
                var uiNode = Instantiate(nodeEquipmentPrefab, transform);
                uiNode.Setup((node as SkillTreeNodeEquipment));
            }
        }
    }
}
