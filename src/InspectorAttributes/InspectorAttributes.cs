using System;

namespace InspectorAttributes
{
    /// <summary>
    /// Look of a group or field in the editor's inspector.
    /// </summary>
    public enum NODE_STYLE
    {
        Normal,
    }

    /// <summary>
    /// Editor-only: draws the field inside a titled group at the given depth. Does nothing at run
    /// time.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class NodeStyleGroupAttribute : Attribute
    {
        public readonly int depth;
        public readonly string name;
        public readonly NODE_STYLE style;

        public NodeStyleGroupAttribute(string name) : this(0, name, NODE_STYLE.Normal) { }

        public NodeStyleGroupAttribute(string name, NODE_STYLE style) : this(0, name, style) { }

        public NodeStyleGroupAttribute(int depth, string name) : this(depth, name, NODE_STYLE.Normal) { }

        public NodeStyleGroupAttribute(int depth, string name, NODE_STYLE style)
        {
            this.depth = depth;
            this.name = name;
            this.style = style;
        }
    }

    /// <summary>
    /// Editor-only: draws the field in the node style of the given depth. Does nothing at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class NodeStyleAttribute : Attribute
    {
        public readonly int depth;

        public NodeStyleAttribute(int depth = 0)
        {
            this.depth = depth;
        }
    }

    /// <summary>
    /// Editor-only: marks an awake level field that level designers set. Does nothing at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class AwakeLevelForLDAttribute : Attribute
    {
    }
}
