/*
 * Shows one deployable unit in the deployment bar: its portrait, cognition cost pips or a remove
 * marker, a life bar, a selection frame and a name tooltip on hover. Populate binds the unit and
 * callbacks and redraws everything. Left click raises OnSelected, right click or Remove invokes
 * onRemove, and Disable blocks clicks. SetSpawned tints the portrait and switches between the cost
 * and remove markers.
 */
using DG.Tweening;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIBattleDeployNodeButton : MonoBehaviour, IUIElement, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
  private INodePlayable nodePlayable;
  public System.Action<INodePlayable> onRemove;
  public Image portrait;
  public Image imgDeployed;
  public Image imgSelected;
  /// <summary>
  /// spawned decides which marker RefreshRemove shows. disable is set only by Disable and makes
  /// clicks do nothing.
  /// </summary>
  private bool spawned;
  private bool disable;
  private HUDEntityLife hudEntityLife;
  [SerializeField]
  private GameObject prefabCognitionCost;
  [SerializeField]
  private GameObject costContainerGameObject;
  [SerializeField]
  private GameObject removeContainerGameObject;
  [SerializeField]
  private GameObject containerHudLife;
  private bool freeCognition;

  public event Action<INodePlayable> OnSelected;

  private void OnDisable()
  {
    // Hides the tooltip when the button goes inactive so it does not stay on screen.
    if (GetComponentInChildren<HUDTextInfo>() == null)
      return;
    GetComponentInChildren<HUDTextInfo>().ForceHide();
  }

  public void Populate(INodePlayable nodePlayable, Action<INodePlayable> onSelected = null, Action<INodePlayable> onRemove = null, bool freeCognition = false)
  {
    // Initialize runs first because RefreshLife needs the life bar it creates.
    Initialize();
    this.freeCognition = freeCognition;
    this.nodePlayable = nodePlayable;
    portrait.sprite = nodePlayable.GetAvatarNormal();
    portrait.material = nodePlayable.GetAvatarMaterial();
    // Handlers are added with += and never removed here, so each Populate call adds another one,
    // while onRemove is replaced.
    OnSelected += onSelected;
    this.onRemove = onRemove;
    imgSelected.gameObject.SetActive(false);
    imgDeployed.sprite = nodePlayable.GetAvatarNormal();
    imgDeployed.material = nodePlayable.GetAvatarMaterial();
    imgDeployed.gameObject.SetActive(false);
    RefreshLife();
    // RefreshRemove runs last, so its choice of cost container visibility overrides the one made
    // in RefreshCognition.
    RefreshCognition();
    RefreshRemove();
  }

  private void RefreshCognition()
  {
    if (costContainerGameObject == null)
      return;
    foreach (Transform child in costContainerGameObject.transform)
      UnityEngine.Object.Destroy(child.gameObject);
    // One pip per cognition point: a cost of 3 gives three pips and shows the container, while a
    // cost of 0, or freeCognition, leaves it hidden and empty.
    int cognitionCost = nodePlayable.GetDeploymentCognitionCost();
    if (freeCognition)
      cognitionCost = 0;
    if (cognitionCost > 0)
      costContainerGameObject.SetActive(true);
    else
      costContainerGameObject.SetActive(false);
    for (int index = 0; index < cognitionCost; ++index)
      UnityEngine.Object.Instantiate(prefabCognitionCost, costContainerGameObject.transform);
  }

  private void RefreshRemove()
  {
    // Techpriests show neither marker. Other units show the cost before spawning and the remove
    // marker after.
    if (nodePlayable.IsTechpriest())
    {
      if (costContainerGameObject != null)
        costContainerGameObject.SetActive(false);
      if (removeContainerGameObject != null)
      {
        removeContainerGameObject.SetActive(false);
      }
    }
    else
    {
      if (costContainerGameObject != null)
        costContainerGameObject.SetActive(!spawned);
      if (removeContainerGameObject != null)
        removeContainerGameObject.SetActive(spawned);
    }
  }

  public void OnPointerClick(PointerEventData eventData)
  {
    if (disable)
      return;
    if (eventData.button == PointerEventData.InputButton.Left)
    {
      FmodExtensions.SafePlayOneShotAttached(Camera.main.gameObject, "event:/UI/M_UI_ForcedSwitchCharacter_2D");
      
      System.Action<INodePlayable> onSelected = OnSelected;
      if (onSelected != null)
        onSelected(nodePlayable);
    }
    // A left click returns here after raising OnSelected; only a right click goes on to onRemove,
    // and other buttons do nothing.
    if (eventData.button != PointerEventData.InputButton.Right)
      return;
    System.Action<INodePlayable> onRemove = this.onRemove;
    if (onRemove == null)
      return;
    onRemove(nodePlayable);
  }

  public void Remove()
  {
    if (onRemove == null)
      return;
    onRemove(nodePlayable);
  }

  public void Disable()
  {
    portrait.sprite = nodePlayable.GetAvatarDisable();
    disable = true;
  }

  public void SetSpawned(bool value)
  {
    spawned = value;
    if (spawned)
    {
      imgDeployed.gameObject.SetActive(true);
      // Spawned units dim to grey over 0.2 s; unspawning tints them back to white.
      portrait.DOColor(Color.grey, 0.2f);
    }
    else
    {
      imgDeployed.gameObject.SetActive(false);
      portrait.DOColor(Color.white, 0.2f);
    }
    RefreshRemove();
  }

  public void RefreshLife()
  {
    if (hudEntityLife == null)
      return;
    // Only units that implement INodeDestroyable get their life bar revealed and refreshed; for
    // others it is left as created.
    INodeDestroyable nodeDestroyable = this.nodePlayable as INodeDestroyable;
    if (nodeDestroyable == null)
      return;
    hudEntityLife.Reveal();
    hudEntityLife.Refresh(nodeDestroyable);
  }

  public bool Select(INodePlayable nodePlayable, bool force = false)
  {
    // Returns whether this button is highlighted, so a caller can pass the selected unit to every
    // button and only the match lights up. force highlights regardless of the unit.
    if (nodePlayable == this.nodePlayable || force)
    {
      imgSelected.gameObject.SetActive(true);
      imgSelected.color = Color.white;
      return true;
    }
    imgSelected.gameObject.SetActive(false);
    return false;
  }

  void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
  {
    if (GetComponentInChildren<HUDTextInfo>() == null)
      return;
    GetComponentInChildren<HUDTextInfo>().SetLine1(nodePlayable.GetName(), Color.white);
    GetComponentInChildren<HUDTextInfo>().ShowLine1();
  }

  void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
  {
    if (GetComponentInChildren<HUDTextInfo>() == null)
      return;
    GetComponentInChildren<HUDTextInfo>().ForceHide();
  }

  public void Initialize()
  {
    // The guard creates the life bar only once, so Populate can call this again on a reused
    // button.
    if (hudEntityLife != null)
      return;
    hudEntityLife = UnityEngine.Object.Instantiate(ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.ArkMechanicus.Libraries.UILibrary>().prefabHudEntityLife, containerHudLife.transform);
    hudEntityLife.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 6f);
  }

  public void Hide()
  {
  }
}
