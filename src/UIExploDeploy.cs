/*
 * Builds a column of deploy buttons for playable nodes. Show clears the container and the button
 * map, then sorts the input: techpriests keep their input order, and every other node goes into a
 * list for its entity type. Buttons are created for the techpriests first, then group by group,
 * and each button is pushed into the container and recorded in a map from node to button. Nodes
 * that are dead still get a button, but it is disabled. RefreshLifes walks that map to update
 * every button's life display.
 */
using System.Collections.Generic;

using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

using UnityEngine;

public class UIExploDeploy : MonoBehaviour, IUIElement
{
    #region public vars

    public UIPrefabContainer nodeContainer;
    public UIBattleDeployNodeButton nodeButtonPrefab;
    public UIBattleDeployDropdownButton nodeDropdownPrefab;

    #endregion

    #region private vars

    /// <summary>
    /// Keyed by node. If the same node appears twice in one Show, two buttons are created but the
    /// map keeps only the later one.
    /// </summary>
    private Dictionary<INodePlayable, UIBattleDeployNodeButton> entityMap = new Dictionary<INodePlayable, UIBattleDeployNodeButton>();
    private List<UIBattleDeployDropdownButton> dropdowns = new List<UIBattleDeployDropdownButton>();

    #endregion

    #region public methods

    public void Show(IEnumerable<INodePlayable> playables)
    {
        // A null input returns early, leaving the previous buttons, map and visibility as they
        // were.
        if (playables == null)
        {
            return;
        }

        // Everything is reset first, so the map holds only the nodes of the current call.
        this.nodeContainer.Clear();
        this.dropdowns.Clear();
        this.entityMap.Clear();

        List<INodePlayable> tpsList = new List<INodePlayable>();
        Dictionary<EntityDataBase.TYPE, List<INodePlayable>> groupNodes = new Dictionary<EntityDataBase.TYPE, List<INodePlayable>>();

        foreach (var playable in playables)
        {
            // The as-cast separates techpriests from the rest. For example, the input [A of type
            // X, TP1, B of type Y, TP2, C of type X] gives buttons TP1, TP2, then A and C together
            // as type X, and B as type Y.
            if (playable as Mechanicus.Dungeon.Entities.NodeTechpriest != null)
            {
                tpsList.Add(playable);
            }
            else
            {
                // A type's list is created the first time that type appears, and later nodes of
                // that type are appended to it.
                if (groupNodes.ContainsKey(playable.GetEntity().GetEntityType()))
                {
                    groupNodes[playable.GetEntity().GetEntityType()].Add(playable);
                }
                else
                {
                    groupNodes[playable.GetEntity().GetEntityType()] = new List<INodePlayable>();
                    groupNodes[playable.GetEntity().GetEntityType()].Add(playable);
                }
            }

        }

        foreach (var playable in tpsList)
        {
            var uiUnit = GameObject.Instantiate(this.nodeButtonPrefab);
            uiUnit.Populate(playable);
            uiUnit.OnSelected += this.OnUnitSelected;
            this.nodeContainer.Push(uiUnit.transform);
            this.entityMap[playable] = uiUnit;
            // The dead check is made only when the buttons are built. Show must run again for a
            // node that dies later to become disabled.
            if (Mechanicus.Dungeon.Helpers.SearchAllConstraints.Dead(playable))
            {
                uiUnit.Disable();
            }
        }

        foreach (var group in groupNodes.Keys)
        {
            foreach (var playable in groupNodes[group])
            {
                var uiUnit = GameObject.Instantiate(this.nodeButtonPrefab);
                uiUnit.Populate(playable);
                uiUnit.OnSelected += this.OnUnitSelected;
                this.nodeContainer.Push(uiUnit.transform);
                this.entityMap[playable] = uiUnit;
                if (Mechanicus.Dungeon.Helpers.SearchAllConstraints.Dead(playable))
                {
                    uiUnit.Disable();
                }
            }
        }

        this.gameObject.SetActive(true);
    }

    public void RefreshLifes()
    {
        // Only buttons from the most recent Show are refreshed.
        foreach (var value in this.entityMap)
        {
            value.Value.RefreshLife();
        }
    }
    #endregion

    #region private methods

    private void OnUnitSelected(INodePlayable playable)
    {
        this.dropdowns.ForEach(d => {

            d.Hide();
            
        });
    }

    #endregion


    #region IUIElement implementation

    public void Initialize()
    {
        // Initialize empties the container but leaves the map and visibility untouched.
        this.nodeContainer.Clear();
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    #endregion
}
