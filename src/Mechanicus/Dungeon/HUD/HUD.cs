/*
 * Builds the 3D battle HUD pieces that are placed in the world. These are buff visuals attached to
 * buffable owners, a hovering cursor that previews a node's model, per-node grid overlays, aim and
 * path lines drawn with Vectrosity, keyed objects and shapes, and tile glitch labels. Most keyed
 * helpers (HUDLine, HUDObject, HUDShape, HUDTileGlitches) keep their instances in static
 * collections, so every component of that type shares them, and each clears its collection in
 * OnDestroy. New world objects are parented under BattleManager.engine3D.dynamicObjects and moved
 * to the HUD layer so they render with the rest of the HUD.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using ZenveVik.Shape;
using ZenveVik.Utils.YieldInstruction;
using DG.Tweening;
using JetBrains.Annotations;
using LlockhamIndustries.Decals;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Vectrosity;

namespace Mechanicus.Dungeon.HUD {

  /// <summary>
  /// Base for a visual tied to one buff on one owner; Initialize must run before Show, because Show
  /// calls Refresh and subclasses read the stored buff there.
  /// </summary>
  public abstract class WorldBuffObject : MonoBehaviour {
    protected INodeBuffable owner;
    protected Buff buff;
    public abstract void Refresh();

    public void Initialize(INodeBuffable owner, Buff buff) {
      this.owner = owner;
      this.buff = buff;
    }

    public virtual void Show() {
      Refresh();
      gameObject.SetActive(true);
    }

    /// <summary>
    /// Hiding destroys the object outright, so a hidden buff visual cannot be shown again and a new
    /// one has to be created.
    /// </summary>
    public virtual void Hide() {
      Destroy(gameObject);
    }
  }

  public class WorldBuffPhosphorMark : WorldBuffObject {
    [SerializeField]
    private VFX vfx;

    /// <summary>
    /// Each Refresh restarts the VFX, so calling Show again replays the mark effect.
    /// </summary>
    public override void Refresh() {
      vfx.Play();
    }
  }

  public class WorldBuffShield : WorldBuffObject {

    /// <summary>
    /// The shield's diameter follows the buff area's largest range. For example, a range maximum of
    /// 11 gives a uniform scale of 11 / 5.5 = 2. The buff must be a BuffShield, or the cast yields
    /// null.
    /// </summary>
    private Vector3 GetScale() {
      BuffShield buffShield = buff as BuffShield;
      return Vector3.one * buffShield.GetArea().GetRange().Max / 5.5f;
    }

    /// <summary>
    /// DOKill cancels a running grow or shrink tween first, so a Show that interrupts Hide restarts
    /// the grow from zero and does not let the shrink finish and destroy the object.
    /// </summary>
    public override void Show() {
      base.Show();

      transform.DOKill();
      transform.localScale = Vector3.zero;
      transform.DOScale(GetScale(), 0.25f).SetEase(Ease.OutCubic).SetDelay(0.2f);
    }

    /// <summary>
    /// The base Hide (Destroy) runs only when the 0.2 s shrink completes. Calling Show before then
    /// kills the tween and keeps the object alive.
    /// </summary>
    public override void Hide() {
      transform.DOKill();
      transform.DOScale(Vector3.zero, 0.2f).SetEase(Ease.InCubic).OnComplete(base.Hide);
    }


    public override void Refresh() { }

    /// <summary>
    /// The loop breaks after its first pass, so each collision spawns at most one hit VFX, aimed at
    /// the other collider from the shield's centre.
    /// </summary>
    private void OnCollisionEnter(Collision collision) {
      foreach (ContactPoint contactPoint in collision.contacts) {
        VFX vfx = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().refractorShieldHit);
        vfx.transform.SetParent(transform);
        vfx.transform.localScale = Vector3.one;
        vfx.transform.localPosition = Vector3.zero;
        vfx.transform.LookAt(contactPoint.otherCollider.transform);
        vfx.Play();
        break;
      }
    }
  }

  #region HUDCursor

  /// <summary>
  /// Cursor that marks a world position and shows a tinted clone of a node's model. The clone is
  /// rebuilt only when the node renderer changes.
  /// </summary>
  public class HUDCursor : HUDElement {

    [SerializeField]
    private GameObject hudTile;

    [SerializeField]
    private ParticleSystem hudParticles;

    [SerializeField]
    private Transform preview;

    private List<Renderer> previewRenderers;

    private NodeRenderer3D nodeRenderer;

    public override void Hide() {
      gameObject.SetActive(false);
    }

    /// <summary>
    /// When the same renderer is passed again, only the colours are updated, and the existing clone
    /// and its material instances are reused.
    /// </summary>
    private void Init(NodeRenderer3D nodeRenderer, Color color) {
      if (this.nodeRenderer == nodeRenderer) {
        UpdateColor(color);
        return;
      }

      this.nodeRenderer = nodeRenderer;

      foreach (Transform child in preview) {
        Destroy(child.gameObject);
      }

      if (nodeRenderer != null) {
        GameObject clone = Instantiate(nodeRenderer.Get<NodeRenderer3DModel>().gameObject);
        clone.transform.SetParent(preview);
        clone.transform.localPosition = Vector3.zero;
        clone.transform.localEulerAngles = Vector3.zero;
        clone.transform.localScale = nodeRenderer.Get<NodeRenderer3DModel>().transform.localScale;
        // Only the clone's root is moved to the HUD layer here. UpdateColor moves each kept child
        // renderer afterwards.
        clone.layer = Engine3DLayer.GetLayerIndex(EngineConfig.UNITY_LAYERS.HUD);

        // Do not show certain renderers that have the $PreviewDisable component
        previewRenderers = new List<Renderer>();
        // Renderers that carry PreviewDisable are left out of previewRenderers, so recolouring and
        // fading skip them. They are also deactivated in the loop below.
        foreach (Renderer r in clone.GetComponentsInChildren<Renderer>()) {
          if (r.GetComponent<PreviewDisable>() == null) {
            previewRenderers.Add(r);
          }
        }
        foreach (PreviewDisable previewDisable in clone.GetComponentsInChildren<PreviewDisable>()) {
          previewDisable.gameObject.SetActive(false);
        }

        NodeRenderer3DModel modelRenderer = clone.GetComponent<NodeRenderer3DModel>();
        NodeRendererAnimatorHologram animatorHologram = modelRenderer.GetComponent<NodeRendererAnimatorHologram>();
        // The hologram controller replaces the clone's animator controller only when one is
        // configured. After that, the source animator's parameters are copied so the preview holds
        // the same pose.
        if (animatorHologram != null && animatorHologram.GetRuntimeAnimator() != null) {
          modelRenderer.Animator.runtimeAnimatorController = animatorHologram.GetRuntimeAnimator();
        }

        modelRenderer.CloneAnimatorParameters(nodeRenderer.Get<NodeRenderer3DModel>().Animator);
      }
      UpdateColor(color);
    }

    /// <summary>
    /// The cursor is placed at position + offset. The tile is scaled by scaleFactor only, and the
    /// preview clone keeps the scale copied from the source model.
    /// </summary>
    public void Show(Vector3 position, NodeRenderer3D nodeRenderer, Vector3 offset, Vector3 lookAt, float scaleFactor, Color color, bool showTile = true) {
      Init(nodeRenderer, color);

      gameObject.SetActive(true);

      hudTile.transform.localScale = Vector3.one * scaleFactor;
      hudTile.SetActive(showTile);


      transform.position = position + offset;
      // Setting lookAt.y to the preview's own height keeps the rotation to yaw only, so the model
      // never tilts toward a point above or below it.
      lookAt.y = preview.transform.position.y;
      preview.LookAt(lookAt);

      if (this.preview != null && this.nodeRenderer != null) {
        FadePreviewTo(1, 0.25f);
      }
    }

    /// <summary>
    /// Does nothing when no model is previewed, which also leaves the tile and particles with their
    /// old colours.
    /// </summary>
    private void UpdateColor(Color color) {
      if (nodeRenderer == null) {
        return;
      }

      foreach (Renderer r in previewRenderers) {
        r.gameObject.layer = Engine3DLayer.GetLayerIndex(EngineConfig.UNITY_LAYERS.HUD);
        Material[] materials = r.materials;
        for (int i = 0; i < r.materials.Length; i++) {
          Destroy(materials[i]);
          // Each preview material is destroyed and replaced with a fresh instance of the HUD
          // preview material, tinted through both its main colour and _Color2. Assigning the array
          // back on the renderer applies the replacements.
          materials[i] = Instantiate(AssetLibrary.Get<HUDLibrary>().matHUDCursorPreview);
          materials[i].color = color;
          materials[i].SetColor("_Color2", color);
        }
        r.materials = materials;
      }

      // Tile materials are only tinted, never replaced.
      foreach (Renderer renderer in hudTile.GetComponentsInChildren<Renderer>()) {
        renderer.gameObject.layer = Engine3DLayer.GetLayerIndex(EngineConfig.UNITY_LAYERS.HUD);
        Material[] materials = renderer.materials;
        for (int i = 0; i < renderer.materials.Length; i++) {
          materials[i].color = color;
        }
        renderer.materials = materials;
      }

      ParticleSystem.MainModule main = hudParticles.main;
      main.startColor = new ParticleSystem.MinMaxGradient(color);
    }

    /// <summary>
    /// Reactivates the preview and writes _Fade on every material of every kept preview renderer.
    /// </summary>
    private void FadePreviewTo(float fadeValue, float duration = 1.0f, float delay = 0.0f) {
      preview.gameObject.SetActive(true);

      foreach (Renderer r in previewRenderers) {
        Material[] materials = r.materials;
        for (int i = 0; i < r.materials.Length; i++) {
          materials[i].SetFloat("_Fade", fadeValue);
        }
        r.materials = materials;
      }
    }
  }

  #endregion

  #region HUDGrid

  /// <summary>
  /// Keeps one element of type T per GridNode of the 1x1 grid. Elements are created on room
  /// activation, start hidden, and are destroyed on deactivation.
  /// </summary>
  public abstract class HUDGrid<T> : HUDElement, IRoomItem, IHUDGrid where T : HUDGridElement {
    private Dictionary<GridNode, T> grid = new Dictionary<GridNode, T>();
    protected abstract T GetPrefab();

    public override void Hide() { }

    private void OnDestroy() {
      grid.Clear();
    }

    /// <summary>
    /// Only walkable nodes are shown. Elements that are already visible stay visible, because
    /// nothing is hidden here.
    /// </summary>
    public void ShowAll(Action<T> OnNodeShown = null) {
      foreach (KeyValuePair<GridNode, T> e in grid) {
        if (!e.Key.Walkable) {
          continue;
        }

        e.Value.Show();

        if (OnNodeShown != null) {
          OnNodeShown(e.Value);
        }
      }
    }

    /// <summary>
    /// A null set hides every element. Otherwise, only walkable nodes in the set are shown, and
    /// elements outside the set keep their current state.
    /// </summary>
    public void Show(HashSet<GridNode> gridNodes, Action<T> OnNodeShown = null) {

      foreach (KeyValuePair<GridNode, T> e in grid) {
        if (gridNodes == null) {
          e.Value.Hide();
          continue;
        }

        if (!gridNodes.Contains(e.Key)) {
          continue;
        }

        if (!e.Key.Walkable) {
          continue;
        }

        e.Value.Show();

        if (OnNodeShown != null) {
          OnNodeShown(e.Value);
        }
      }
    }

    // ==================================================================
    // ===============================  HUD  ============================
    // ==================================================================

    public void RefreshPosition(GridNode gridNode) {
      if (grid.TryGetValue(gridNode, out T hudRadiusNode)) {
        hudRadiusNode.transform.position = gridNode.Position;
      }
    }

    void IRoomItem.BeforeActivate() {
    }

    /// <summary>
    /// Creates elements only for nodes not yet in the dictionary, so repeated activation does not
    /// duplicate them.
    /// </summary>
    void IRoomItem.Activate() {
      foreach (GridNode gridNode in BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNodes()) {
        if (grid.ContainsKey(gridNode)) {
          continue;
        }

        T hudRadiusNode = Instantiate(GetPrefab());
        hudRadiusNode.transform.SetParent(transform);
        hudRadiusNode.transform.position = gridNode.Position;
        // Elements start with isShown true, so this Hide really deactivates the new clone and
        // leaves it ready for a later Show.
        hudRadiusNode.Hide();

        grid.Add(gridNode, hudRadiusNode);
      }
    }

    void IRoomItem.Deactivate() {
      foreach (T hudGridElement in grid.Values) {
        // This destroys the element's whole GameObject.
        Destroy(hudGridElement.gameObject);
      }
      grid.Clear();
    }
  }

  /// <summary>
  /// Toggles its GameObject and guards with isShown, so repeated Show or Hide calls do nothing. It
  /// starts as true to match a freshly instantiated, active object.
  /// </summary>
  public abstract class HUDGridElement : MonoBehaviour {
    protected bool isShown = true;

    public virtual void Show() {
      if (isShown) {
        return;
      }

      gameObject.SetActive(true);
      isShown = true;
    }

    public virtual void Hide() {
      if (!isShown) {
        return;
      }

      gameObject.SetActive(false);
      isShown = false;
    }
  }

  public class HUDGridHighlightedNodeInNoosphere : HUDGrid<HUDHighlightedNodeInNoosphere> {
    protected override HUDHighlightedNodeInNoosphere GetPrefab() {
      return AssetLibrary.Get<HUDLibrary>().prefabHUDHighlightedNodeInNoosphere;
    }
  }

  public class HUDHighlightedNodeInNoosphere : HUDGridElement {
    [SerializeField]
    private ProjectionRenderer projection;

    public void SetColor(Color color) {
      projection.SetColor(0, color);
      projection.UpdateProperties();
    }
  }

  public class HUDGridRadiusNode : HUDGrid<HUDRadiusNode> {
    protected override HUDRadiusNode GetPrefab() {
      return AssetLibrary.Get<HUDLibrary>().prefabHUDRadiusNode;
    }
  }

  public class HUDRadiusNode : HUDGridElement {
    [SerializeField]
    private ProjectionRenderer projection;

    public void SetColor(Color color) {
      projection.SetColor(0, color);
      projection.UpdateProperties();
    }
  }

  #endregion
  #region HUDAimTarget

  /// <summary>
  /// Draws a single reusable aim line. Hide destroys it, and the next Show builds a new one.
  /// </summary>
  public class HUDAimTarget : HUDElement {
    private VectorLine line;

    public override void Hide() {
      if (line != null) {
        Destroy(line.rectTransform.gameObject);
      }

      line = null;
    }

    public void Show(Vector3 start, Vector3 destination, float yOffset, Material material) {
      if (line == null) {
        line = new VectorLine("AimLine", new List<Vector3>(), 10f);
        line.rectTransform.SetParent(BattleManager.engine3D.dynamicObjects.transform);
        line.rectTransform.gameObject.layer = Engine3DLayer.GetLayerIndex(EngineConfig.UNITY_LAYERS.HUD);
      }

      if (material == null) {
        material = ZenveVik.AssetLibrary.AssetLibrary.Get<HUDLibrary>().matLineAimTarget;
      }

      line.material = material;

      Vector3 offset = new Vector3(0, yOffset, 0);
      const float SEGMENTS = 1f;
      float dist = Vector3.Distance(start, destination);
      // One intermediate point is placed per unit of distance. For example, a distance of 3.2
      // rounds to 3, giving points at the destination, at 2/3 and 1/3 of the way, at start (i =
      // 0), and then start again. Below 0.5 units, only the destination and start are used.
      int totalCircles = Mathf.RoundToInt(dist / SEGMENTS);

      List<Vector3> points = new List<Vector3>();
      points.Add(destination + offset);

      for (int i = totalCircles - 1; i >= 0; --i) {
        Vector3 lerp = Vector3.Lerp(start, destination, (float)i / (float)totalCircles);
        points.Add(lerp + offset);
      }

      points.Add(start + offset);

      line.lineWidth = 10f;
      line.points3 = points;

      line.Draw3D();
    }
  }
  #endregion
  #region HUDLine

  /// <summary>
  /// Manages named path lines kept in static dictionaries keyed by the caller's id. It can also
  /// follow one line each frame through UpdateTrackedLine.
  /// </summary>
  public class HUDLine : HUDElement {

    private VectorLine trackedVectorLine;
    private INode trackedNode;

    /// <summary>
    /// Materials are stored per line only when a line is created with one, and ShowLine reapplies
    /// that stored material on every call.
    /// </summary>
    public static Dictionary<object, VectorLine> lines = new Dictionary<object, VectorLine>();
    public static Dictionary<VectorLine, Material> lineMaterials = new Dictionary<VectorLine, Material>();

    public override void Hide() {
      foreach (KeyValuePair<object, VectorLine> keyValuePair in lines) {
        HideLine(keyValuePair.Key);
      }
    }

    private void Update() {
      UpdateTrackedLine();
    }

    private void OnDestroy() {
      lines.Clear();
      lineMaterials.Clear();
    }

    private void UpdateTrackedLine() {
      // Tracking runs only while a node is set, its Get() is non-null, and the tracked line exists
      // and is active.
      if (trackedNode == null || trackedNode.Get() == null || trackedVectorLine == null || !trackedVectorLine.active) {
        return;
      }

      List<Vector3> gotoPositions = trackedVectorLine.points3;

      if (gotoPositions.Count < 2) {
        trackedVectorLine.active = false;
      } else if (Vector3.Distance(gotoPositions[0], gotoPositions[1]) < 0.1f) {
        if (gotoPositions.Count == 2) {
          trackedVectorLine.active = false;
        } else {
          trackedVectorLine.points3.RemoveAt(0);
        }
      }

      if (trackedVectorLine != null && trackedVectorLine.active) {
        trackedVectorLine.Draw3D();
      }
    }

    // ====================================================================
    // ============================   HUD Line   ==========================
    // ====================================================================

    public void TrackLine(object id, INode node) {
      // Tracking holds the line that exists for id at this moment. If the id has no line yet, it
      // holds null and UpdateTrackedLine does nothing.
      trackedVectorLine = GetLine(id);
      trackedNode = node;
    }

    public static VectorLine GetLine(object id) {
      lines.TryGetValue(id, out VectorLine vectorLine);
      return vectorLine;
    }

    /// <summary>
    /// New lines start inactive and are only stored here. ShowLine makes them visible, and each id
    /// can be added only once.
    /// </summary>
    private VectorLine CreateLine(object id, Material material = null) {
      VectorLine vectorLine = new VectorLine("Line", new List<Vector3>(), 2f);

      vectorLine.rectTransform.SetParent(BattleManager.engine3D.dynamicObjects.transform);
      vectorLine.rectTransform.position = new Vector3(vectorLine.rectTransform.position.x, 0.11f, vectorLine.rectTransform.position.z);
      vectorLine.rectTransform.gameObject.layer = Engine3DLayer.GetLayerIndex(EngineConfig.UNITY_LAYERS.HUD);

      if (material != null) {
        lineMaterials.Add(vectorLine, material);
      }

      vectorLine.rectTransform.gameObject.SetActive(false);
      vectorLine.textureScale = 6;
      lines.Add(id, vectorLine);
      return vectorLine;
    }

    /// <summary>
    /// Builds one colour per segment, which is one fewer than the number of points. For example, 4
    /// points give 3 colours. The list of points must not be empty, or RemoveAt(0) throws.
    /// </summary>
    public void ShowLine(object id, List<Vector3> points, Color color, float width, Material material, Vector3 offset, [CanBeNull] Transform parent) {
      List<Color32> colors = new List<Color32>();
      foreach (Vector3 unused in points) {
        colors.Add(color);
      }
      colors.RemoveAt(0);

      ShowLine(id, points, colors, width, material, offset, parent);
    }

    /// <summary>
    /// Reuses the line for id or creates it. A material passed for an existing line is ignored,
    /// because only the one stored at creation is applied.
    /// </summary>
    public void ShowLine(object id, List<Vector3> points, List<Color32> colors, float width, Material material, Vector3 offset, [CanBeNull] Transform parent) {
      VectorLine vectorLine = GetLine(id);

      if (vectorLine == null) {
        vectorLine = CreateLine(id, material);
      }

      // The offset is written as the line's world position before reparenting, so the position is
      // kept when the parent changes.
      vectorLine.rectTransform.position = offset;
      vectorLine.active = true;
      vectorLine.AddNormals();
      vectorLine.lineWidth = width;
      vectorLine.points3 = points;
      if (lineMaterials.TryGetValue(vectorLine, out Material lineMaterial)) {
        vectorLine.material = lineMaterial;
      }
      vectorLine.Draw3D();
      vectorLine.rectTransform.gameObject.SetActive(true);
      vectorLine.SetColors(colors);

      // With no parent given, the line returns under dynamicObjects, which undoes an earlier
      // custom parent.
      if (parent == null) {
        parent = BattleManager.engine3D.dynamicObjects.transform;
      }

      vectorLine.rectTransform.SetParent(parent);
    }

    public void HideLine(object id) {
      VectorLine vectorLine = GetLine(id);

      if (vectorLine == null) {
        return;
      }

      // Hiding any line stops tracking, even when the tracked line has a different id.
      trackedNode = null;

      vectorLine.rectTransform.gameObject.SetActive(false);
    }
  }
  #endregion
  #region HUDObject

  public class HUDObject : HUDElement {

    /// <summary>
    /// Static registry of spawned prefab instances keyed by caller id. Hide deactivates them but
    /// never destroys them.
    /// </summary>
    private static Dictionary<object, GameObject> objects = new Dictionary<object, GameObject>();

    public override void Hide() {
      foreach (KeyValuePair<object, GameObject> pair in objects) {
        Hide(pair.Key);
      }
    }

    private void OnDestroy() {
      objects.Clear();
    }

    public static GameObject Get(object id) {
      objects.TryGetValue(id, out GameObject go);
      return go;
    }

    /// <summary>
    /// The prefab is used only when the id has no instance yet. Later calls with another prefab
    /// move the existing object.
    /// </summary>
    public void Show(object id, GameObject prefab, Vector3 position, Vector3 lookAt, Vector3 scale) {
      GameObject go = Get(id);

      if (go == null) {
        go = Create(id, prefab);
      }

      Refresh(go, position, lookAt, scale);
      go.SetActive(true);
    }

    // ====================================================================
    // ============================   HUD Object   ========================
    // ====================================================================

    public void Hide(object id) {
      GameObject go = Get(id);

      if (go == null) {
        return;
      }

      go.SetActive(false);
    }

    private GameObject Create(object id, GameObject prefab) {
      GameObject go = Instantiate(prefab, Vector3.zero, Quaternion.identity);
      go.transform.SetParent(BattleManager.engine3D.dynamicObjects.transform);

      objects.Add(id, go);
      return go;
    }

    private void Refresh(GameObject go, Vector3 position, Vector3 lookAt, Vector3 scale) {
      // The position is local to the object's parent, which is dynamicObjects for instances made
      // here.
      go.transform.localPosition = position;
      go.transform.localScale = scale;

      // LookAt is skipped when lookAt equals position, because that case has no direction to face.
      if (position != lookAt) {
        go.transform.LookAt(lookAt);
      }
    }
  }
  #endregion
  #region HUDShape

  public class HUDShape : HUDElement {

    /// <summary>
    /// Static registry of shape renderers keyed by id. Visibility is switched through the
    /// MeshRenderer while the GameObject stays active.
    /// </summary>
    private static Dictionary<object, IShapeRenderer> shapes = new Dictionary<object, IShapeRenderer>();

    public override void Hide() {
      foreach (KeyValuePair<object, IShapeRenderer> pair in shapes) {
        Hide(pair.Key);
      }
    }

    private void OnDestroy() {
      shapes.Clear();
    }

    public static IShapeRenderer Get(object id) {
      shapes.TryGetValue(id, out IShapeRenderer shapeRenderer);
      return shapeRenderer;
    }

    /// <summary>
    /// shapeData rebuilds the mesh only on creation or when forceCreate is set. Otherwise, an
    /// existing shape keeps its old geometry and is only moved.
    /// </summary>
    public void Show(object id, GameObject prefab, IShape shapeData, Vector3 position, Vector3 lookAt, bool forceCreate, [CanBeNull] Transform parent) {
      IShapeRenderer shapeRenderer = Get(id);

      if (shapeRenderer == null) {
        shapeRenderer = Create(id, prefab, shapeData);
      } else if (forceCreate) {
        shapeRenderer.CreateShape(shapeData);
      }

      shapeRenderer.GetGameObject().transform.position = position;

      if (position != lookAt) {
        shapeRenderer.GetGameObject().transform.LookAt(lookAt);
      }

      shapeRenderer.GetMeshRenderer().enabled = true;

      // A parent is applied only when given, after the world position was set, so a shape keeps
      // any earlier parent when none is passed.
      if (parent != null) {
        shapeRenderer.GetGameObject().transform.SetParent(parent);
      }
    }

    public void Hide(object id) {
      IShapeRenderer shapeRenderer = Get(id);

      if (shapeRenderer == null) {
        return;
      }

      shapeRenderer.GetMeshRenderer().enabled = false;
    }

    /// <summary>
    /// The instance copies the prefab's scale and rotation, builds its mesh, and starts with the
    /// mesh hidden until Show enables it. The prefab must carry an IShapeRenderer.
    /// </summary>
    private IShapeRenderer Create(object id, GameObject prefab, IShape shapeData) {
      GameObject go = Instantiate(prefab, Vector3.zero, Quaternion.identity);
      go.transform.SetParent(BattleManager.engine3D.dynamicObjects.transform);
      go.transform.localPosition = Vector3.zero;
      go.transform.localScale = prefab.transform.localScale;
      go.transform.rotation = prefab.transform.rotation;

      IShapeRenderer shapeRenderer = go.GetComponent<IShapeRenderer>();
      shapeRenderer.CreateShape(shapeData);
      shapeRenderer.GetMeshRenderer().enabled = false;

      shapes.Add(id, shapeRenderer);

      return shapeRenderer;
    }
  }
  #endregion

  #region HUDTileGlitch

  /// <summary>
  /// Tile label that counts "x,z" upward toward its node's coordinates and wraps to 0, stepping
  /// every 0.1 s.
  /// </summary>
  public class HUDTileGlitch : HUDElement {
    private static float speed = 0.1f;

    private float duration;
    private int xCoord;
    private int zCoord;
    private Text label;
    public GridNode gridNode;

    private void Awake() {
      label = GetComponentInChildren<Text>();
    }

    private void Update() {
      duration += Time.deltaTime;

      if (duration >= speed) {
        duration = 0;

        // Each axis steps by 1 until it passes the node's coordinate, then restarts at 0. For
        // example, with x = 2 the label runs 0, 1, 2, 3, 0 and so on.
        xCoord = xCoord < gridNode.Position.x ? xCoord + 1 : 0;
        zCoord = zCoord < gridNode.Position.z ? zCoord + 1 : 0;

        label.text = xCoord + "," + zCoord;
      }
    }

    public void Show(GridNode gridNode) {
      this.gridNode = gridNode;

      gameObject.SetActive(true);
      transform.position = new Vector3(gridNode.Position.x, gridNode.Position.y + 0.11f, gridNode.Position.z);

      // Set A Random Rotation
      float rotationY = 90 * UnityEngine.Random.Range(1, 5);
      // Random.Range with int bounds excludes 5, so rotationY is 90, 180, 270 or 360 degrees.
      transform.localEulerAngles = new Vector3(0, rotationY, 0);

      label.text = "0,0";
    }

    public override void Hide() { }
  }

  public class HUDTileGlitches : HUDElement {
    /// <summary>
    /// Spawns one glitch tile per node and keeps them in a static list until StopGlitches destroys
    /// them. Hide only deactivates the parent, so the spawned children are hidden along with it.
    /// </summary>
    private static readonly List<HUDTileGlitch> tileGlitches = new List<HUDTileGlitch>();

    private IList<GridNode> gridNodes;

    public override void Hide() {
      gameObject.SetActive(false);
    }

    private void OnDestroy() {
      tileGlitches.Clear();
    }

    /// <summary>
    /// Each call starts a new coroutine without stopping the previous one, so earlier reveals keep
    /// running until StopGlitches.
    /// </summary>
    public void StartGlitches(IList<GridNode> gridNodes) {
      this.gridNodes = gridNodes;

      gameObject.SetActive(true);

      StartCoroutine(Display());
    }

    /// <summary>
    /// After a 0.25 s pause, one glitch is revealed per frame in list order.
    /// </summary>
    private IEnumerator Display() {
      yield return new CustomWaitForSeconds(0.25f);

      foreach (GridNode gridNode in gridNodes) {
        ShowGlitch(gridNode);

        yield return new CustomWaitForNextFrame();
      }
    }

    private bool IsAlreadyDisplayed(GridNode randomGridNode) {
      foreach (HUDTileGlitch hudTileGlitch in tileGlitches) {
        if (hudTileGlitch.gridNode == randomGridNode) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Glitches are parented under this object and tracked for StopGlitches. No check prevents two
    /// glitches on the same node.
    /// </summary>
    private void ShowGlitch(GridNode gridNode) {
      GameObject clone = Instantiate(AssetLibrary.Get<HUDLibrary>().prefabHUDTileGlitch);
      clone.transform.SetParent(transform);
      HUDTileGlitch hudTileGlitch = clone.GetComponent<HUDTileGlitch>();

      tileGlitches.Add(hudTileGlitch);
      hudTileGlitch.Show(gridNode);
    }

    /// <summary>
    /// Stops the reveal first so no glitch is added after the list is cleared.
    /// </summary>
    public void StopGlitches() {
      StopAllCoroutines();

      foreach (HUDTileGlitch tileGlitch in tileGlitches) {
        Destroy(tileGlitch.gameObject);
      }
      tileGlitches.Clear();
    }
  }

  #endregion

}
