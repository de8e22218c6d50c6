// Stand-in for Llockham Industries' Dynamic Decals, LlockhamIndustries.Decals (not the library): projections
// and their property groups keep their values and materials, renderers keep their property overrides;
// nothing is projected or drawn.
using UnityEngine;

namespace LlockhamIndustries.Decals
{
    /// <summary>A value a projection hands to its renderers: a colour, a float or a vector under a shader id.</summary>
    [System.Serializable]
    public struct ProjectionProperty
    {
        public string name;
        public int id;
        public Color color;
        public float value;
        public Vector4 vector;
        public bool enabled;

        public ProjectionProperty(string Name, int ID, Color Color) : this(Name, ID, Color, 1f) { }

        public ProjectionProperty(string Name, int ID, Color Color, float Value)
        {
            name = Name; id = ID; color = Color; value = Value; vector = Vector4.zero; enabled = false;
        }

        public ProjectionProperty(string Name, int ID, float Value)
        {
            name = Name; id = ID; color = Color.white; value = Value; vector = Vector4.zero; enabled = false;
        }

        public ProjectionProperty(string Name, int ID, Vector4 Vector)
        {
            name = Name; id = ID; color = Color.white; value = 0f; vector = Vector; enabled = false;
        }
    }

    /// <summary>
    /// A decal definition. OnEnable generates the shader ids and the property list; Mark reapplies the
    /// properties to the materials made so far.
    /// </summary>
    public abstract class Projection : ScriptableObject
    {
        protected ProjectionProperty[] properties;

        public ProjectionProperty[] Properties { get { return properties; } }

        public abstract Material[] Forward { get; }
        public virtual Material[] DeferredOpaque { get { return Forward; } }
        public virtual Material[] DeferredTransparent { get { return Forward; } }
        public virtual int InstanceLimit { get { return 100; } }

        protected virtual void OnEnable()
        {
            GenerateIDs();
            UpdateProperties();
        }

        protected virtual void GenerateIDs() { }
        protected virtual void Apply(Material Material) { }
        public abstract void UpdateProperties();
        protected abstract void UpdateMaterials();
        protected virtual void DestroyMaterials() { }

        /// <summary>The projection changed: its materials and properties are brought up to date.</summary>
        public void Mark()
        {
            UpdateMaterials();
            UpdateProperties();
        }

        protected void UpdateMaterialArray(Material[] Materials)
        {
            if (Materials == null) return;
            foreach (var material in Materials) if (material != null) Apply(material);
        }

        protected void DestroyMaterialArray(Material[] Materials)
        {
            for (int i = 0; i < Materials.Length; i++)
            {
                if (Materials[i] != null) Object.Destroy(Materials[i]);
                Materials[i] = null;
            }
        }
    }

    /// <summary>A projection with forward materials and an albedo.</summary>
    public abstract class Base : Projection
    {
        protected Material[] forwardMaterials;

        public AlbedoPropertyGroup albedo;

        protected override void DestroyMaterials()
        {
            if (forwardMaterials != null) DestroyMaterialArray(forwardMaterials);
        }
    }

    [System.Serializable]
    public class AlbedoPropertyGroup
    {
        [SerializeField] private Color color = Color.white;

        protected Projection projection;

        public int _Color;

        public AlbedoPropertyGroup(Projection Projection)
        {
            projection = Projection;
        }

        public void GenerateIDs()
        {
            _Color = Shader.PropertyToID("_Color");
        }

        public void Apply(Material Material)
        {
            Material.SetColor(_Color, color);
        }

        public Color Color
        {
            get { return color; }
            set { if (color == value) return; color = value; projection.Mark(); }
        }
    }

    [System.Serializable]
    public class EmissivePropertyGroup
    {
        [SerializeField] private Color color = Color.black;
        [SerializeField] private float intensity = 1f;

        protected Projection projection;

        public int _EmissionColor;
        public int _EmissionIntensity;

        public EmissivePropertyGroup(Projection Projection)
        {
            projection = Projection;
        }

        public void GenerateIDs()
        {
            _EmissionColor = Shader.PropertyToID("_EmissionColor");
            _EmissionIntensity = Shader.PropertyToID("_EmissionIntensity");
        }

        public void Apply(Material Material)
        {
            Material.SetColor(_EmissionColor, color);
            Material.SetFloat(_EmissionIntensity, intensity);
        }

        public Color Color
        {
            get { return color; }
            set { if (color == value) return; color = value; projection.Mark(); }
        }

        public float Intensity
        {
            get { return intensity; }
            set { if (intensity == value) return; intensity = value; projection.Mark(); }
        }
    }

    /// <summary>A decal in the scene: the property overrides it keeps.</summary>
    public class ProjectionRenderer : MonoBehaviour
    {
        [SerializeField] private ProjectionProperty[] properties = new ProjectionProperty[0];

        public ProjectionProperty[] Properties { get { return properties; } }

        public void SetColor(int PropertyIndex, Color Color)
        {
            if (PropertyIndex < 0 || PropertyIndex >= properties.Length) return;
            properties[PropertyIndex].color = Color;
            properties[PropertyIndex].enabled = true;
        }

        public void SetFloat(int PropertyIndex, float Value)
        {
            if (PropertyIndex < 0 || PropertyIndex >= properties.Length) return;
            properties[PropertyIndex].value = Value;
            properties[PropertyIndex].enabled = true;
        }

        /// <summary>Hands the overrides to the renderer; nothing is drawn, so they are only kept.</summary>
        public void UpdateProperties() { }
    }
}
