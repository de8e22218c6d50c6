using UnityEngine;
using System;
using LlockhamIndustries.Decals;

namespace ZenveVik.Utils.Decals
{
    [Serializable]
    public class UnlitEmissivePattern : Projection
    {
        protected Material[] forwardMaterials;

        // No Underscore Is On Purpose
        protected Material[] deferredOpaqueMaterials;
        protected Material[] deferredTransparentMaterials;

        public AlbedoPropertyGroup albedo;
        public EmissivePropertyGroup emissive;
        public PatternPropertyGroup pattern;

        public override Material[] DeferredOpaque
        {
            get
            {
                // Deferred rendering gets the forward material array, so a single material serves
                // every path.
                return Forward;
            }
        }

        public override Material[] DeferredTransparent
        {
            get { return Forward; }
        }

        public override Material[] Forward
        {
            get
            {
                // Ensure Our Forward Materials Array Is The Correct Length
                if (forwardMaterials == null || forwardMaterials.Length != 1)
                    forwardMaterials = new Material[1];

                // If The Material Does Not Exist, Create It
                if (forwardMaterials[0] == null)
                {
                    // Create The Material
                    forwardMaterials[0] = new Material(Shader.Find("ZenveVik/Decal/Unlit/EmissivePattern"));

                    // Keep The Material Out Of Saves
                    forwardMaterials[0].hideFlags = HideFlags.DontSave;

                    // Apply Our Properties To The Material
                    Apply(forwardMaterials[0]);
                }

                // Return The Material
                return forwardMaterials;
            }
        }

        protected override void DestroyMaterials()
        {
            // Handle Forward Materials
            if (forwardMaterials != null)
                DestroyMaterialArray(forwardMaterials);

            // Handle Deferred Opaque Materials
            if (deferredOpaqueMaterials != null)
                DestroyMaterialArray(deferredOpaqueMaterials);

            // Handle Deferred Transparent Materials
            if (deferredTransparentMaterials != null)
                DestroyMaterialArray(deferredTransparentMaterials);
        }

        public override int InstanceLimit
        {
            get { return 500; }
        }

        protected override void UpdateMaterials()
        {
            // Only forward materials are refreshed, because the deferred getters return them.
            UpdateMaterialArray(forwardMaterials);
        }

        protected override void Apply(Material Material)
        {
            // Handle Base Apply
            base.Apply(Material);

            // Apply Our Properties
            albedo.Apply(Material);
            emissive.Apply(Material);
            pattern.Apply(Material);
        }

        protected override void OnEnable()
        {
            // Create Our Property Groups
            if (albedo == null)
                albedo = new AlbedoPropertyGroup(this);

            if (emissive == null)
                emissive = new EmissivePropertyGroup(this);

            if (pattern == null)
                pattern = new PatternPropertyGroup(this);

            // Handle Base On Enable
            base.OnEnable();
        }

        protected override void GenerateIDs()
        {
            // Handle Base Procedure
            base.GenerateIDs();

            // Generate Our Property IDs
            albedo.GenerateIDs();
            emissive.GenerateIDs();
            pattern.GenerateIDs();
        }

        public override void UpdateProperties()
        {
            // This Decal Type Requires 5 Properties
            // If The Property Array Doesn't Exist Or Isn't 5 Elements Long, Recreate It
            if (properties == null || properties.Length != 5)
                properties = new ProjectionProperty[5];
            
            properties[0] = new ProjectionProperty("Albedo", albedo._Color, albedo.Color);
            properties[1] = new ProjectionProperty("Emission", emissive._EmissionColor, emissive.Color, emissive.Intensity);
            properties[2] = new ProjectionProperty("Scroll", pattern._Scroll, pattern.Scroll);
            properties[3] = new ProjectionProperty("Noise Tiling", pattern._NoiseTiling, pattern.NoiseTiling);
            // A new random value in [0, 1] is drawn every time properties are updated, unlike the
            // group's stored value, which is fixed at construction.
            properties[4] = new ProjectionProperty("Random Value",pattern._RandomValue, UnityEngine.Random.Range(0,1.0f));
            // Enabled explicitly so the per-instance random value is always sent to the renderer.
            properties[4].enabled = true;
        }
    }

    [Serializable]
    public class PatternPropertyGroup
    {
        [SerializeField]
        private Vector4 scroll;

        [SerializeField]
        private Texture noise;

        [SerializeField]
        private Vector4 noiseTiling;

        [SerializeField,HideInInspector]
        private float randomValue;

        protected Projection projection;

        public int _Scroll;
        public int _NoiseTex;
        public int _NoiseTiling;
        public int _RandomValue;

        public PatternPropertyGroup
            (
                Projection Projection
            )
        {
            // Store Our Parameter
            this.projection = Projection;

            // Each group gets its own random seed in [0, 1] when it is constructed.
            randomValue = UnityEngine.Random.Range(0, 1.0f);
        }

        protected void Mark()
        {
            projection.Mark();
        }

        public void GenerateIDs()
        {
            this._Scroll = Shader.PropertyToID("_Scroll");
            this._NoiseTex = Shader.PropertyToID("_NoiseTex");
            this._NoiseTiling = Shader.PropertyToID("_NoiseTiling");
            this._RandomValue = Shader.PropertyToID("_RandomValue");
        }

        public void Apply(Material Material)
        {
            Material.SetVector(_Scroll, scroll);
            Material.SetTexture(_NoiseTex, noise);
            Material.SetVector(_NoiseTiling, noiseTiling);
            Material.SetFloat(_RandomValue, randomValue);
        }

        public Vector4 Scroll
        {
            get { return scroll; }
            set
            {
                // Ensure Our Value Differs
                if (scroll == value)
                    return;

                // Set Our Value
                scroll = value;

                // Mark Parent Projection Dirty
                Mark();
            }
        }

        public Texture Noise
        {
            get { return noise; }
            set
            {
                // Ensure Our Value Differs
                if (noise == value)
                    return;

                // Set Our Value
                noise = value;

                // Mark Parent Projection Dirty
                Mark();
            }
        }

        public Vector4 NoiseTiling
        {
            get { return noiseTiling; }
            set
            {
                // Ensure Our Value Differs
                if (noiseTiling == value)
                    return;

                // Set Our Value
                noiseTiling = value;

                // Mark Parent Projection Dirty
                Mark();
            }
        }

        public float RandomValue
        {
            get { return randomValue; }
            set
            {
                // Ensure Our Value Differs
                if (randomValue == value)
                    return;

                // Set Our Value
                randomValue = value;

                // Mark Parent Projection Dirty
                Mark();
            }
        }
    }
}
