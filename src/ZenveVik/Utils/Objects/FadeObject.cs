/*
 * Fades the meshes under a GameObject in and out by animating the alpha of their vertex colours.
 * FadeObject.Initialize wraps each child MeshFilter's mesh in a FadeMeshObject. Show and Hide then
 * start a DOTween alpha tween on each one, and they find no array to iterate if Initialize has not
 * run. Each FadeMeshObject keeps one colour per vertex and rewrites all of them on every tween
 * step.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace ZenveVik.Utils.Objects
{
    [System.Serializable]
    public class FadeMeshObject
    {
        private Mesh mesh;
        private List<Color32> colors;

        [SerializeField] private uint alpha;
        private Tween twnAlpha;

        /// <summary>
        /// Forces every vertex colour to opaque white, replacing any colours the mesh had. It marks
        /// the mesh dynamic because its colours are rewritten on every tween frame. The empty
        /// Sequence gives Fade a tween it can always kill on first use.
        /// </summary>
        public FadeMeshObject(Mesh mesh)
        {
            this.mesh = mesh;
            
            this.colors = new List<Color32>(mesh.vertexCount);
            for (int i = 0; i < mesh.vertexCount; i++)
            {
                this.colors.Add(new Color32(255, 255, 255, 255));
            }
            
            mesh.SetColors(this.colors);
            
            this.alpha = 255;
            mesh.GetColors(this.colors);
            
            mesh.MarkDynamic();

            twnAlpha = DOTween.Sequence();
        }

        /// <summary>
        /// Kills any running fade so two tweens never write alpha at once, then tweens from the
        /// current alpha toward value. For example, Hide called midway through a Show starts from
        /// wherever alpha stopped, such as 128, and goes to 0 over the full duration. Each step
        /// copies vertex 0's RGB with the new alpha onto every vertex.
        /// </summary>
        public void Fade(uint value, float duration)
        {
            twnAlpha.Kill();
            twnAlpha = DOTween.To(()=> alpha, x=> alpha = x, value, duration).OnUpdate(() =>
            {
                Color32 toChange = new Color32(colors[0].r, colors[0].g, colors[0].b, (byte) alpha); 
                for (int i = 0; i < colors.Count; i++)
                {
                    colors[i] = toChange;
                }
            
                mesh.SetColors(colors);
            });
        }
    }
    
    public class FadeObject : MonoBehaviour
    {
        private MeshFilter[] meshFilters;
        [SerializeField] private FadeMeshObject[] fadeMeshObjects;

        public void Initialize()
        {
            // Includes inactive children. MeshFilter.mesh gives each filter its own mesh instance,
            // so the colour changes stay off the shared mesh asset.
            meshFilters = GetComponentsInChildren<MeshFilter>(true);

            if (meshFilters == null) return;
            
            fadeMeshObjects = new FadeMeshObject[meshFilters.Length];

            for (int index = 0; index < meshFilters.Length; index++)
            {
                fadeMeshObjects[index] = new FadeMeshObject(meshFilters[index].mesh);
            }
        }

        /// <summary>
        /// True once Initialize has built the array.
        /// </summary>
        public bool HasObjects(){
            return fadeMeshObjects != null;
        }

        public void Show(float duration)
        {
            foreach (FadeMeshObject fadeMeshObject in fadeMeshObjects)
            {
                fadeMeshObject.Fade(255, duration);    
            }
        }
        
        public void Hide(float duration)
        {
            foreach (FadeMeshObject fadeMeshObject in fadeMeshObjects)
            {
                fadeMeshObject.Fade(0, duration);    
            }
        }
    }
}
