/*
 * Instantiates HUD prefabs under this transform, adds a UIHud component to each and tracks them in
 * a per-container list. Every LateUpdate re-sorts that list by zIndex and updates each HUD's
 * position and sibling order. HUDs added with a non-null id are also stored in a static dictionary
 * shared by every container, which lets Remove(id) find them. That dictionary is emptied whenever
 * any container is destroyed.
 */
namespace Mechanicus.Dungeon.UI
{
    using System.Linq;

    using UnityEngine;

    using System.Collections.Generic;

    using Mechanicus.Dungeon.HUD;

    public class UIHudContainer : MonoBehaviour
    {
        /// <summary>
        /// Static, so ids from every container share one key space.
        /// </summary>
        private static Dictionary<object, UIHud> uiHudsLibrary = new Dictionary<object, UIHud>();
        private List<UIHud> huds = new List<UIHud>();

        private UIHud CreateUiHud(GameObject hudGameObject)
        {
            if (hudGameObject == null)
            {
                return null;
            }

            var instance = GameObject.Instantiate(hudGameObject);
            instance.transform.SetParent(this.transform);
            // SetParent keeps the world scale by default, so the scale is reset to one here so
            // that the HUD is not distorted by the parent's scale.
            instance.transform.localScale = Vector3.one;

            var hudContainer = instance.GetComponent<HUDContainer>();

            // HUDContainer is optional on the prefab; when present, it is initialized before the
            // UIHud is added.
            if (hudContainer!=null)
            {
                hudContainer.Init();
            }

            var uiHud = instance.AddComponent<UIHud>();

            this.huds.Add(uiHud);

            return uiHud;
        }

        public UIHud Add(GameObject hudGameObject, Transform targetToFollow, Camera hudCamera, object id = null)
        {
            var uiHud = this.CreateUiHud(hudGameObject);
            uiHud.SetTarget(targetToFollow, hudCamera);
            this.AddToLibrary(id, uiHud);
            return uiHud;
        }

        public UIHud Add(GameObject hudGameObject, Vector3 targetToFollow, Camera hudCamera, object id = null)
        {
            var uiHud = this.CreateUiHud(hudGameObject);
            uiHud.SetTarget(targetToFollow, hudCamera);
            this.AddToLibrary(id, uiHud);
            return uiHud;
        }

        private void AddToLibrary(object id, UIHud uiHud)
        {
            if (id == null)
            {
                return;
            }
            // A duplicate id overwrites the stored entry. The HUD it pointed to before stays in
            // the list and on screen.
            if (UIHudContainer.uiHudsLibrary.ContainsKey(id))
            {
                UIHudContainer.uiHudsLibrary[id] = uiHud;
                return;
            }
            UIHudContainer.uiHudsLibrary.Add(id, uiHud);
        }

        public void Remove(GameObject hudGameObject)
        {
            this.huds.Remove(hudGameObject.GetComponent<UIHud>());
            GameObject.Destroy(hudGameObject);
        }

        public void Remove(object id)
        {
            if (id == null)
            {
                return;
            }

            UIHud uiHud = null;

            // An unknown id is a no-op. A known id is removed from the dictionary before its
            // object is destroyed.
            if (! UIHudContainer.uiHudsLibrary.TryGetValue(id, out uiHud))
            {
                return;
            }
            UIHudContainer.uiHudsLibrary.Remove(id);

            this.Remove(uiHud.gameObject);
        }

        void LateUpdate()
        {
            // Destroyed HUDs compare equal to null and sort as zIndex 0. The loop skips them but
            // leaves them in the list. For example, zIndex values 1, 5 and 3 become the order 5,
            // 3, 1 with sibling indices 0, 1 and 2, so the highest zIndex is drawn first and the
            // others are drawn over it.
            this.huds = this.huds.OrderByDescending(o => o == null ? 0f : o.zIndex).ToList();

            for (int i = 0; i < this.huds.Count; i++)
            {
                if (this.huds[i] == null) continue;
                this.huds[i].UpdatePosition();
                this.huds[i].transform.SetSiblingIndex(i);
            }
        }

        private void OnDestroy()
        {
            UIHudContainer.uiHudsLibrary.Clear();
        }
    }
}
