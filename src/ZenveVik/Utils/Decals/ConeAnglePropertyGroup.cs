/*
 * Holds a serialized cone angle for a decal projection and writes it to a material under the
 * _ConeAngle shader property. GenerateIDs must run before Apply, because the property ID field
 * stays 0 until then. Setting ConeAngle to a new value marks the owning projection dirty, and
 * setting the same value does nothing.
 */
using UnityEngine;
using System;
using LlockhamIndustries.Decals;

namespace ZenveVik.Utils.Decals
{
    [Serializable]
    public class ConeAnglePropertyGroup
    {
        [SerializeField]
        private float coneAngle = 90;

        protected Projection projection;

        public int _ConeAngle;

        public ConeAnglePropertyGroup
            (
                Projection Projection
            )
        {
            // Store Our Parameter
            this.projection = Projection;
        }

        protected void Mark()
        {
            projection.Mark();
        }

        public void GenerateIDs()
        {
            this._ConeAngle = Shader.PropertyToID("_ConeAngle");
        }

        public void Apply(Material Material)
        {
            Material.SetFloat(_ConeAngle, coneAngle);
        }

        public float ConeAngle
        {
            get { return coneAngle; }
            set
            {
                // Ensure Our Value Differs
                if (coneAngle == value)
                    return;

                // Set Our Value
                coneAngle = value;

                // Mark Parent Projection Dirty
                Mark();
            }
        }
    }
}
