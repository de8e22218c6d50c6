/*
 * Builds the pre-battle deployment list: one button per playable node, techpriests first and then
 * the other nodes grouped by entity type, with the first living node preselected. Refresh rebuilds
 * everything and stores the start callback. Spawn and Remove later mark a node's button as placed
 * or not, and need that node to have been passed to the last Refresh. Show either opens the panel
 * as it is or, for a preview, rebuilds it from troops not in battle and not dead, with no
 * callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using TMPro;
using UnityEngine;

public class UIBattleDeploy : MonoBehaviour, Mechanicus.Dungeon.UI.IUIElement
{
    public UIPrefabContainer nodeContainer;
    public UIBattleDeployNodeButton nodeButtonPrefab;
    public UIStateButton startButton;

    private Action onStart;
    public INodePlayable firstSelected;

    public TextMeshProUGUI labelButtonDeploy;

    /// <summary>
    /// Maps each node to its button for Spawn and Remove; cleared on every Refresh.
    /// </summary>
    private Dictionary<INodePlayable, UIBattleDeployNodeButton> entityMap = new Dictionary<INodePlayable, UIBattleDeployNodeButton>();
    private List<UIBattleDeployDropdownButton> dropdowns = new List<UIBattleDeployDropdownButton>();

    public void Refresh(IEnumerable<INodePlayable> playables, Action<INodePlayable> onSelect, Action<INodePlayable> onRemove, Action onStart, bool forReinforcement, bool freeCognition)
    {
        this.onStart = onStart;
        nodeContainer.Clear();
        dropdowns.Clear();

        entityMap.Clear();
        List<INodePlayable> tchs = new List<INodePlayable>();
        Dictionary<EntityDataBase.TYPE, List<INodePlayable>> grouped = new Dictionary<EntityDataBase.TYPE, List<INodePlayable>>();
        // Techpriests go to their own list so they come first; other nodes go into per-type lists
        // in the order they arrive, and the groups follow the dictionary's key order.
        foreach (INodePlayable nodePlayable in playables)
        {
            if (nodePlayable is NodeTechpriest)
            {
                tchs.Add(nodePlayable);
            }
            else if (grouped.ContainsKey(nodePlayable.GetEntity().GetEntityType()))
            {
                grouped[nodePlayable.GetEntity().GetEntityType()].Add(nodePlayable);
            }
            else
            {
                grouped[nodePlayable.GetEntity().GetEntityType()] = new List<INodePlayable>();
                grouped[nodePlayable.GetEntity().GetEntityType()].Add(nodePlayable);
            }
        }
        
        // hasSelected is shared by both loops, so a living techpriest is preselected before any
        // other node. Dead nodes get disabled buttons and are never preselected; if every node is
        // dead, firstSelected keeps its previous value.
        bool hasSelected = false;
        foreach (INodePlayable nodePlayable in tchs)
        {
            UIBattleDeployNodeButton button = Instantiate(nodeButtonPrefab);
            button.Populate(nodePlayable, onSelect, onRemove, freeCognition);
            // Each button reports selection through OnUnitSelected, which passes the choice to all
            // buttons.
            button.OnSelected += OnUnitSelected;
            nodeContainer.Push(button.transform);
            entityMap[nodePlayable] = button;
            if (nodePlayable.Dead())
            {
                button.Disable();
            } 
            else if (!hasSelected)
            {
                firstSelected = nodePlayable;
                button.Select(nodePlayable, false);
                hasSelected = true;
            }
        }
        
        foreach (EntityDataBase.TYPE entityType in grouped.Keys)
        {
            foreach (INodePlayable nodePlayable in grouped[entityType])
            {
                UIBattleDeployNodeButton button = Instantiate(nodeButtonPrefab);
                button.Populate(nodePlayable, onSelect, onRemove, freeCognition);
                button.OnSelected += OnUnitSelected;
                nodeContainer.Push(button.transform);
                entityMap[nodePlayable] = button;
                if (nodePlayable.Dead())
                {
                    button.Disable();
                }
                else if (!hasSelected)
                {
                    firstSelected = nodePlayable;
                    button.Select(nodePlayable, false);
                    hasSelected = true;
                }
            }
        }

        if (forReinforcement)
        {
            labelButtonDeploy.text = I2.Loc.ScriptLocalization.UI.Done;
        }
        else
        {
            labelButtonDeploy.text = I2.Loc.ScriptLocalization.UI.StartBattle;
        }

        // Without a start callback the start button is hidden. The handler is removed before it is
        // added, so repeated Refresh calls leave a single subscription.
        if (onStart == null)
        {
            startButton.gameObject.SetActive(false);
        }
        else
        {
            startButton.gameObject.SetActive(true);
            startButton.OnPressed -= OnStartButtonClicked;
            startButton.OnPressed += OnStartButtonClicked;
        }
    }

    public void Show(bool forPreview)
    {
        gameObject.SetActive(true);

        if (forPreview)
        {
            // Preview passes null callbacks, so Refresh hides the start button and this line hides
            // it again.
            Refresh(DungeonManager.GetTroopsNotInBattleNotDead(), null, null, null, true, false);
            startButton.gameObject.SetActive(false);
        }
        else
        {
            startButton.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides every dropdown, then passes the selected node to each child, whether it is a node
    /// button or a dropdown button.
    /// </summary>
    private void OnUnitSelected(INodePlayable nodePlayable)
    {
        dropdowns.ForEach((d) => d.Hide());
        foreach (Transform x in nodeContainer.transform)
        {
            UIBattleDeployNodeButton y = x.GetComponent<UIBattleDeployNodeButton>();
            if (y != null)
            {
                y.Select(nodePlayable, false);
            }
            else
            {
                UIBattleDeployDropdownButton z = x.GetComponent<UIBattleDeployDropdownButton>();
                if (z != null)
                {
                    z.Select(nodePlayable);
                }
            }
        }
    }

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for a node not given to the last Refresh.
    /// The start button is enabled on both spawn and removal.
    /// </summary>
    public void Spawn(INodePlayable playable)
    {
        SetButtonStartState();
        entityMap[playable].SetSpawned(true);
    }

    public void Remove(INodePlayable playable)
    {
        entityMap[playable].SetSpawned(false);
        SetButtonStartState();
    }

    /// <summary>
    /// Does nothing when no start callback was given to Refresh.
    /// </summary>
    private void OnStartButtonClicked()
    {
        if (onStart != null)
        {
            onStart();
        }
    }

    private void SetButtonStartState()
    {
        startButton.Enable();
    }

    public void Initialize()
    {
        nodeContainer.Clear();
    }

    public void Hide()
    {
        startButton.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
}
