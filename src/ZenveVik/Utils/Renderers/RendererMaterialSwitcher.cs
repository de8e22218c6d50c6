/*
 * Swaps every renderer under a GameObject to one override material and back. Initialize stores the
 * object and calls Cache. Cache records each renderer, inactive ones included, with its
 * sharedMaterials array at that moment. SetMaterial and SetDefault work from that record, so
 * renderers added later are not affected, and neither method works before Cache has run.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils.Renderers
{
    [Serializable]
    public class RendererMaterialSwitcher
    {
        #region VARIABLES

        [SerializeField, DisableInEditorMode, DisableInPlayMode] private GameObject obj;

        #endregion

        #region CACHE

        private List<Renderer> defaultRenderers;
        private List<Material[]> defaultMaterials;

        #endregion

        #region INITIALIZE

        public void Initialize(GameObject obj)
        {
            this.obj = obj;

            Cache();
        }

        #endregion

        #region MATERIAL SWITCHER

        public void Cache()
        {
            defaultRenderers = new List<Renderer>();
            defaultMaterials = new List<Material[]>();

            foreach (Renderer renderer in obj.GetComponentsInChildren<Renderer>(true))
            {
                defaultRenderers.Add(renderer);
                // The two lists stay index-aligned, and SetDefault pairs them by position.
                defaultMaterials.Add(renderer.sharedMaterials);
            }
        }

        public void SetMaterial([CanBeNull] Material material)
        {
            if (material == null)
            {
                SetDefault();
                return;
            }

            // Reading renderer.materials makes Unity give the renderer its own material instances.
            // The new array keeps the slot count and fills every slot with the override.
            foreach (Renderer renderer in defaultRenderers)
            {
                Material[] materials = new Material[renderer.materials.Length];

                for (int i = 0; i < materials.Length; i++)
                {
                    materials[i] = material;
                }

                renderer.materials = materials;
            }
        }

        /// <summary>
        /// Assigns the cached shared arrays back, undoing SetMaterial without creating new material
        /// instances.
        /// </summary>
        public void SetDefault()
        {
            for (int index = 0; index < defaultRenderers.Count; index++)
            {
                defaultRenderers[index].sharedMaterials = defaultMaterials[index];
            }
        }

        public GameObject GetObject()
        {
            return obj;
        }

        #endregion
    }
}
