using UnityEngine;
using System;

namespace ZenveVik.Utils.Decals
{
    [Serializable]
    public class UnlitCone : LlockhamIndustries.Decals.Base
    {
        public ConeAnglePropertyGroup coneAngle;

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
                    forwardMaterials[0] = new Material(Shader.Find("ZenveVik/Decal/Unlit/Cone"));

                    // Keep The Material Out Of Saves
                    forwardMaterials[0].hideFlags = HideFlags.DontSave;

                    // Apply Our Properties To The Material
                    Apply(forwardMaterials[0]);
                }

                // Return The Material
                return forwardMaterials;
            }
        }

        public override int InstanceLimit
        {
            get { return 500; }
        }

        protected override void UpdateMaterials()
        {
            UpdateMaterialArray(forwardMaterials);
        }

        protected override void Apply(Material Material)
        {
            // Handle Base Apply
            base.Apply(Material);

            // Apply Our Properties
            albedo.Apply(Material);
            coneAngle.Apply(Material);
        }

        protected override void OnEnable()
        {
            // Create Our Property Groups
            if (albedo == null)
                albedo = new LlockhamIndustries.Decals.AlbedoPropertyGroup(this);

            // Property groups are created before base.OnEnable, which may use them.
            if (coneAngle == null)
                coneAngle = new ConeAnglePropertyGroup(this);

            // Handle Base On Enable
            base.OnEnable();
        }

        protected override void GenerateIDs()
        {
            // Handle Base Procedure
            base.GenerateIDs();

            // Generate Our Property IDs
            albedo.GenerateIDs();
            coneAngle.GenerateIDs();
        }

        public override void UpdateProperties()
        {
            // This Decal Type Requires 2 Properties
            // If The Property Array Doesn't Exist Or Isn't 2 Elements Long, Recreate It
            if (properties == null || properties.Length != 2)
                properties = new LlockhamIndustries.Decals.ProjectionProperty[2];

            // Update Each Property
            properties[0] = new LlockhamIndustries.Decals.ProjectionProperty("Albedo", albedo._Color, albedo.Color);
            properties[1] = new LlockhamIndustries.Decals.ProjectionProperty("ConeAngle", coneAngle._ConeAngle, coneAngle.ConeAngle);
        }
    }
}
