/*
 * Shows a HUD copy of a 3D model, tinted with a given colour. Show calls Init, which rebuilds the
 * copy only when the source model differs from the last one. A rebuild destroys the old children
 * of the preview slot, clones the model under it, collects its renderers and sets up its animator.
 * Every call then recolours the copy by replacing each collected renderer's materials with tinted
 * instances of the HUD preview material, and Show activates the object.
 */
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using UnityEngine;

using Mechanicus.Dungeon.Entities;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.HUD
{
	public class NodeDungeonPointerPreview : MonoBehaviour
	{
        [SerializeField]
        private Transform preview;
        
		List<Renderer> previewRenderers;

        /// <summary>
        /// The source model last shown, not its clone. It is compared by reference to decide
        /// whether the copy must be rebuilt.
        /// </summary>
        NodeRenderer3DModel nodeRenderer3DModel;

        private void Init(NodeRenderer3D nodeRenderer, Color color)
		{
			Init(nodeRenderer.Get<NodeRenderer3DModel>(), color);
        }

        private void Init(NodeRenderer3DModel nodeRenderer3DModel, Color color)
        {
            if (this.nodeRenderer3DModel == nodeRenderer3DModel)
            {
                UpdateColor(color);
                return;
            }

            this.nodeRenderer3DModel = nodeRenderer3DModel;

            // Object.Destroy takes effect at the end of the frame, so iterating the children while
            // destroying them is allowed.
            foreach (Transform transform in preview)
            {
                Object.Destroy(transform.gameObject);
            }

            // With a null model the slot is simply emptied, and UpdateColor then returns early.
            if (nodeRenderer3DModel != null)
            {
                GameObject previewObject = Instantiate(nodeRenderer3DModel.gameObject);
                previewObject.transform.SetParent(preview);
                previewObject.transform.localPosition = Vector3.zero;
                previewObject.transform.localEulerAngles = Vector3.zero;
                previewObject.transform.localScale = nodeRenderer3DModel.transform.localScale;
                // Only the clone's root gets the HUD layer here. UpdateColor sets it on each
                // collected renderer.
                previewObject.layer = Engine3DLayer.GetLayerIndex(EngineConfig.UNITY_LAYERS.HUD);

                previewRenderers = new List<Renderer>();

                // Renderers carrying PreviewDisable are left out of recolouring, and their objects
                // are switched off below.
                foreach (Renderer childRenderer in previewObject.GetComponentsInChildren<Renderer>())
                {
                    if (childRenderer.GetComponent<PreviewDisable>() == null)
                    {
                        previewRenderers.Add(childRenderer);
                    }
                }

                foreach (PreviewDisable pd in previewObject.GetComponentsInChildren<PreviewDisable>())
                {
                    pd.gameObject.SetActive(false);
                }

                {
                    NodeRenderer3DModel nrad = previewObject.GetComponent<NodeRenderer3DModel>();
                    
                    NodeRendererAnimatorHologram nrac = nrad.GetComponent<NodeRendererAnimatorHologram>();
                    // The hologram controller, when present, replaces the clone's controller
                    // before the source's animator parameters are copied over.
                    if (nrac != null && nrac.GetRuntimeAnimator() != null)
                    {
                        nrad.Animator.runtimeAnimatorController = nrac.GetRuntimeAnimator();
                    }

                    nrad.CloneAnimatorParameters(nodeRenderer3DModel.Animator);
                }
            }

            UpdateColor(color);
        }

        public void Show(NodeRenderer3DModel nodeRenderer3DModel, Color color)
        {
			Init(nodeRenderer3DModel, color);

            gameObject.SetActive(true);
        }

        public void Show(NodeRenderer3D nodeRenderer3D, Color color)
        {
            Init(nodeRenderer3D, color);

            gameObject.SetActive(true);
        }

        private void UpdateColor(Color color)
        {
            if (nodeRenderer3DModel == null)
            {
                return;
            }

            foreach (Renderer renderer in previewRenderers)
            {
                renderer.gameObject.layer = Engine3DLayer.GetLayerIndex(EngineConfig.UNITY_LAYERS.HUD);

                // Reading renderer.materials yields per-renderer instances. Each one is destroyed
                // and replaced with a fresh copy of the HUD preview material, with both the main
                // colour and _Color2 set.
                Material[] materials = renderer.materials;
                for(int i = 0; i < renderer.materials.Length; i++)
                {
                    Object.Destroy(materials[i]);
                    materials[i] = Instantiate(AssetLibrary.Get<HUDLibrary>().matHUDCursorPreview);
                    materials[i].color = color;
                    materials[i].SetColor("_Color2",color);
                }
                
                renderer.materials = materials;
            }
        }
    }
}
