/*
 * Manages the HUD attached to a node in two groups: world-space elements under this transform and
 * elements inside a UI copy built from prefabHudInUi by UIManager. Prepare collects the existing
 * child elements and caches the Node; Initialize then creates the UI copy, instantiates the extra
 * elements listed in huds and initializes both groups, so Prepare must run first. Every frame the
 * UI copy is shown only while its anchor point is on screen. The battle subclass takes its camera
 * from BattleManager and forwards room-item calls to its elements; the exploration subclass uses
 * DungeonManager's camera and also toggles UI elements by camera distance.
 */
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Config;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public abstract class NodeHUD : MonoBehaviour, IPreparable, IInitializable
    {
        [SerializeField, Sirenix.OdinInspector.AssetsOnly] private GameObject prefabHudInUi;
        /// <summary>
        /// Anchor projected to the screen for the UI copy; when it is unset, Update uses this
        /// object's own position.
        /// </summary>
        [SerializeField] protected Transform uiPoint;
        
        [Sirenix.OdinInspector.ShowInInspector, Sirenix.OdinInspector.DisableInPlayMode, Sirenix.OdinInspector.DisableInEditorMode]
        protected List<HUDElement> hudElements;

        [Sirenix.OdinInspector.ShowInInspector, Sirenix.OdinInspector.DisableInPlayMode, Sirenix.OdinInspector.DisableInEditorMode]
        protected List<HUDElement> uiHudElements;

        [Sirenix.OdinInspector.ShowInInspector, Sirenix.OdinInspector.DisableInPlayMode, Sirenix.OdinInspector.DisableInEditorMode]
        private UIHud uiHud;
        
        /// <summary>
        /// Element prefabs instantiated as children by CreateHud, unlike hudElements, which ends up
        /// holding both found and created instances.
        /// </summary>
        [SerializeField]
        private List<HUDElement> huds = new List<HUDElement>();
        
        protected Node Node;

        /// <summary>
        /// Set by Disable and never cleared in this class, so Update stops toggling the UI copy for
        /// good.
        /// </summary>
        private bool isDisable;

        protected abstract void Prepare();

        public abstract Camera GetCamera();

        public abstract UIHudContainer GetContainer();
        
        private bool HasHUDContainer(GameObject gameObject)
        {
            return gameObject.GetComponent<HUDContainer>() != null;
        }
        
        void IPreparable.Prepare()
        {
            // Passing true includes inactive children, so elements switched off in the prefab are
            // still tracked.
            hudElements = new List<HUDElement>(GetComponentsInChildren<HUDElement>(true));
            uiHudElements = new List<HUDElement>();

            Node = GetComponent<Node>();
            
            Prepare();
        }
        
        void IInitializable.Initialize()
        {
            // Creation comes before the loops so that the created elements are initialized along
            // with the found ones.
            CreateUiHud();
            CreateHud();

            foreach (var hudElement in hudElements)
            {
                hudElement.Initialize();
            }

            foreach (var hudElement in uiHudElements)
            {
                hudElement.Initialize();
            }
        }

        /// <summary>
        /// Mirrors this component's enabled state onto the UI copy; Update may hide it again on the
        /// next frame if its anchor is off screen.
        /// </summary>
        private void OnEnable()
        {
            if (uiHud != null)
            {
                uiHud.gameObject.SetActive(true);
            }
        }

        private void OnDisable()
        {
            if (uiHud != null)
            {
                uiHud.gameObject.SetActive(false);
            }
        }

        protected virtual void Update()
        {
            if (uiHud == null || isDisable || GetCamera() == null)
            {
                return;
            }

            var origin = transform.position;

            if (uiPoint != null)
            {
                origin = uiPoint.transform.position;
            }

            // Viewport x and y run from 0 to 1 across the screen and z is depth from the camera;
            // for example (0.5, 0.5, 10) shows the UI copy, while (1.2, 0.5, 10) or any negative z
            // hides it.
            var screenPos = GetCamera().WorldToViewportPoint(origin);

            if (screenPos.z > 0f && screenPos.x > 0f && screenPos.x < 1f && screenPos.y > 0f && screenPos.y < 1f)
            {
                uiHud.gameObject.SetActive(true);
            }
            else
            {
                uiHud.gameObject.SetActive(false);
            }
        }

        public void Clear()
        {
            // hudElements is only created in Prepare, so this check covers destruction of an
            // object that was never prepared.
            if (hudElements != null)
            {
                foreach (var hudElement in hudElements)
                {
                    Destroy(hudElement.gameObject);
                }
                
                hudElements.Clear();
            }

            if (uiHud != null)
            {
                // A non-null uiHud means CreateUiHud ran after Prepare, so uiHudElements exists
                // here.
                UIManager.RemoveHud(GetContainer(), uiHud.gameObject);
                uiHudElements.Clear();
            }
        }

        /// <summary>
        /// disable all hud
        /// </summary>
        public void Disable()
        {
            if (hudElements != null)
            {
                foreach (var hudElement in hudElements)
                {
                    hudElement.gameObject.SetActive(false);
                }
            }
            
            if (uiHud != null)
            {
                uiHud.gameObject.SetActive(false);
            }

            // Elements are deactivated directly, and the flag keeps Update from reactivating the
            // UI copy afterwards.
            isDisable = true;
        }

        private void CreateUiHud()
        {
            // With no prefab or no camera, as when the engine is not loaded, no UI copy is made
            // and uiHud stays null.
            if (prefabHudInUi == null || GetCamera() == null)
            {
                return;
            }

            uiHud = UIManager.AddHud(GetContainer(), prefabHudInUi, uiPoint, GetCamera());

            if (uiHud == null)
            {
                return;
            }

            // Starts hidden; the next Update shows it if the anchor is in view.
            uiHud.gameObject.SetActive(false);
            uiHudElements.AddRange(uiHud.GetComponentsInChildren<HUDElement>(true));
        }

        private void CreateHud()
        {
            foreach (var hudElement in huds)
            {
                HUDElement hedInstance = Instantiate(hudElement, this.transform);
                // Needs Node, which Prepare caches, to place each instance at the node's center
                // offset.
                hedInstance.transform.localPosition = Node.GetCenterOffset();

                hudElements.Add(hedInstance);
            }
        }

        private void OnDestroy()
        {
            Clear();
        }
        
        public void AddUiHud(HUDElement hudElement)
        {
            uiHudElements.Add(hudElement);
        }
        
        /// <summary>
        /// index counts matches of T in world elements first, then in UI elements; with two world
        /// matches and one UI match, index 2 returns the UI one. No match, including any negative
        /// index, logs a warning and returns null.
        /// </summary>
        public T GetHud<T>(int index = 0) where T : HUDElement
        {
            foreach (var hud in hudElements)
            {
                if (hud is T)
                {
                    if (index == 0)
                    {
                        return hud as T;
                    }
                    
                    index--;
                }
            }
            
            foreach (var hud in uiHudElements)
            {
                if (hud is T)
                {
                    if (index == 0)
                    {
                        return hud as T;
                    }
                    
                    index--;
                }
            }
            
            Debug.LogWarning(gameObject.name + " try to get " + typeof(T) + " but the HUD doesn't exist");
            return default(T);
        }
        
        /// <summary>
        /// Yields lazily in the same world-then-UI order; the class constraint lets T be an
        /// interface implemented by elements.
        /// </summary>
        public IEnumerable<T> GetHuds<T>() where T : class
        {
            foreach (var hud in hudElements)
            {
                if (hud is T)
                {
                    yield return hud as T;
                }
            }
            
            foreach (var hud in uiHudElements)
            {
                if (hud is T)
                {
                    yield return hud as T;
                }
            }
        }
    }
    
    public class NodeHUDBattle : NodeHUD, IGroupRoomItemSearchable, IRoomItem
    {
        protected override void Prepare()
        {
            // Registers this HUD in the IRoomItems collection as soon as it is prepared.
            IRoomItems.Add(this);
        }
        
        public override Camera GetCamera()
        {
            if (BattleManager.engine3D == null)
            {
                return null;
            }
            return BattleManager.engine3D.MainCamera;
        }

        public override UIHudContainer GetContainer()
        {
            return UIManager.containerHudBattle;
        }

        /// <summary>
        /// Forwards to each element, world then UI, that itself implements IRoomItem; Activate and
        /// Deactivate follow the same pattern.
        /// </summary>
        void IRoomItem.BeforeActivate()
        {
            foreach (var hudElement in hudElements)
            {
                if (hudElement is IRoomItem roomItem)
                {
                    roomItem.BeforeActivate();
                }
            }

            foreach (var hudElement in uiHudElements)
            {
                if (hudElement is IRoomItem roomItem)
                {
                    roomItem.BeforeActivate();
                }
            }
        }

        void IRoomItem.Activate()
        {
            foreach (var hudElement in hudElements)
            {
                if (hudElement is IRoomItem roomItem)
                {
                    roomItem.Activate();
                }
            }

            foreach (var hudElement in uiHudElements)
            {
                if (hudElement is IRoomItem roomItem)
                {
                    roomItem.Activate();
                }
            }
        }

        void IRoomItem.Deactivate()
        {
            foreach (var hudElement in hudElements)
            {
                if (hudElement is IRoomItem roomItem)
                {
                    roomItem.Deactivate();
                }
            }

            foreach (var hudElement in uiHudElements)
            {
                if (hudElement is IRoomItem roomItem)
                {
                    roomItem.Deactivate();
                }
            }
        }
    }

    public class NodeHUDExplo : NodeHUD
    {
        private bool uiDisplayed;
        
        protected override void Prepare()
        {
            
        }

        public override Camera GetCamera()
        {
            if (DungeonManager.engine3D == null)
            {
                return null;
            }
            
            return DungeonManager.engine3D.MainCamera;
        }

        public override UIHudContainer GetContainer()
        {
            return UIManager.containerHudExplo;
        }

        protected override void Update()
        {
            base.Update();
            
            // This reads DungeonManager.engine3D, so it is skipped while it is null, as in GetCamera.
            if (DungeonManager.engine3D == null)
            {
                return;
            }

            // Distance is taken from the camera container shifted by DungeonConfig.tableOffset,
            // not from the camera itself.
            var distance = Vector3.Distance(DungeonManager.engine3D.containerCamera.transform.position + DungeonConfig.tableOffset, transform.position);

            // One threshold works both ways, and uiDisplayed makes the elements switch only when
            // the distance crosses it: at 8.0 they are shown once, and at 9.0 they are hidden
            // once.
            if (!uiDisplayed && distance < 8.5f)
            {
                uiDisplayed = true;

                foreach (var hud in uiHudElements)
                {
                    hud.gameObject.SetActive(true);
                }
            }
            else if (uiDisplayed && distance >= 8.5f)
            {
                uiDisplayed = false;

                foreach (var hud in uiHudElements)
                {
                    hud.gameObject.SetActive(false);
                }
            }
        }
    }
}
