using System;

namespace InspectorAttributes
{
    /// <summary>
    /// Look of a group box in the data inspector.
    /// </summary>
    public enum NODE_STYLE
    {
        Normal
    }

    /// <summary>
    /// Puts a field in a named group box of the data inspector, boxes sorted by order and tinted
    /// by their colour. Only the editor reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class NodeStyleGroupAttribute : Attribute
    {
        public readonly int order;
        public readonly string group;
        public readonly NODE_STYLE style;
        public readonly float r = 1, g = 1, b = 1;

        public NodeStyleGroupAttribute(string group, NODE_STYLE style = NODE_STYLE.Normal) : this(0, group, style)
        {
        }

        public NodeStyleGroupAttribute(int order, string group, NODE_STYLE style = NODE_STYLE.Normal)
        {
            this.order = order;
            this.group = group;
            this.style = style;
        }

        public NodeStyleGroupAttribute(string group, float r, float g, float b) : this(group)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }
    }

    /// <summary>
    /// Draws a field or list in the node style of the data inspector, indented by level.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class)]
    public class NodeStyleAttribute : Attribute
    {
        public readonly int level;

        public NodeStyleAttribute(int level = 0)
        {
            this.level = level;
        }
    }

    /// <summary>
    /// Marks an awake level that the level designers set per placed object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class AwakeLevelForLDAttribute : Attribute
    {
    }
}
