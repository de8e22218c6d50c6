// Stand-in for Odin Inspector's Sirenix.OdinInspector attributes (not the library): inspector attributes
// that only hold what they are given; there is no inspector here, so they do nothing.
using System;

namespace Sirenix.OdinInspector
{
    public enum InfoMessageType { None, Info, Warning, Error }
    public enum InlineEditorModes { GUIOnly, GUIAndHeader, GUIAndPreview, SmallPreview, LargePreview, FullEditor }
    public enum InlineEditorObjectFieldModes { Boxed, Foldout, Hidden, CompletelyHidden }
    public enum ButtonSizes { Small = 0, Medium = 22, Large = 31, Gigantic = 62 }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public abstract class OdinStandInAttribute : Attribute { }

    /// <summary>Base of the group attributes: a group id and an order.</summary>
    public abstract class PropertyGroupAttribute : OdinStandInAttribute
    {
        public string GroupID;
        public float Order;
        protected PropertyGroupAttribute(string groupId, float order = 0) { GroupID = groupId; Order = order; }
    }

    public class ShowInInspectorAttribute : OdinStandInAttribute { }
    public class HideLabelAttribute : OdinStandInAttribute { }
    public class DrawWithUnityAttribute : OdinStandInAttribute { }
    public class DisableInEditorModeAttribute : OdinStandInAttribute { }
    public class DisableInPlayModeAttribute : OdinStandInAttribute { }
    public class HideInEditorModeAttribute : OdinStandInAttribute { }
    public class AssetsOnlyAttribute : OdinStandInAttribute { }
    public class SceneObjectsOnlyAttribute : OdinStandInAttribute { }
    public class HideReferenceObjectPickerAttribute : OdinStandInAttribute { }
    public class ReadOnlyAttribute : OdinStandInAttribute { }
    public class ExcludeDataFromInspectorAttribute : OdinStandInAttribute { }
    public class OnInspectorGUIAttribute : OdinStandInAttribute { }
    public class ShowOdinSerializedPropertiesInInspectorAttribute : OdinStandInAttribute { }
    public class SuppressInvalidAttributeErrorAttribute : OdinStandInAttribute { }

    public class AssetListAttribute : OdinStandInAttribute
    {
        public string Path;
        public bool AutoPopulate;
        public string CustomFilterMethod;
    }

    public class ShowIfAttribute : OdinStandInAttribute
    {
        public string MemberName;
        public object Value;
        public bool Animate;
        public ShowIfAttribute(string memberName, bool animate = true) { MemberName = memberName; Animate = animate; }
        public ShowIfAttribute(string memberName, object optionalValue, bool animate = true) { MemberName = memberName; Value = optionalValue; Animate = animate; }
    }

    public class HideIfAttribute : OdinStandInAttribute
    {
        public string MemberName;
        public object Value;
        public bool Animate;
        public HideIfAttribute(string memberName, bool animate = true) { MemberName = memberName; Animate = animate; }
        public HideIfAttribute(string memberName, object optionalValue, bool animate = true) { MemberName = memberName; Value = optionalValue; Animate = animate; }
    }

    public class BoxGroupAttribute : PropertyGroupAttribute
    {
        public bool ShowLabel;
        public bool CenterLabel;
        public BoxGroupAttribute(string group = "_DefaultBoxGroup", bool showLabel = true, bool centerLabel = false, float order = 0) : base(group, order)
        { ShowLabel = showLabel; CenterLabel = centerLabel; }
    }

    public class TabGroupAttribute : PropertyGroupAttribute
    {
        public string TabName;
        public bool UseFixedHeight;
        public TabGroupAttribute(string tab, bool useFixedHeight = false, float order = 0) : base("_DefaultTabGroup", order)
        { TabName = tab; UseFixedHeight = useFixedHeight; }
    }

    public class HorizontalGroupAttribute : PropertyGroupAttribute
    {
        public float Width;
        public string Title;
        public HorizontalGroupAttribute(string group = "_DefaultHorizontalGroup", float width = 0, float order = 0) : base(group, order) { Width = width; }
    }

    public class RequiredAttribute : OdinStandInAttribute
    {
        public string ErrorMessage;
        public InfoMessageType MessageType;
        public RequiredAttribute() { MessageType = InfoMessageType.Error; }
        public RequiredAttribute(InfoMessageType messageType) { MessageType = messageType; }
        public RequiredAttribute(string errorMessage, InfoMessageType messageType = InfoMessageType.Error) { ErrorMessage = errorMessage; MessageType = messageType; }
    }

    public class InfoBoxAttribute : OdinStandInAttribute
    {
        public string Message;
        public InfoMessageType InfoMessageType;
        public InfoBoxAttribute(string message, InfoMessageType infoMessageType = InfoMessageType.Info)
        { Message = message; InfoMessageType = infoMessageType; }
    }

    public class ButtonAttribute : OdinStandInAttribute
    {
        public int ButtonHeight;
        public ButtonAttribute() { }
        public ButtonAttribute(ButtonSizes size) { ButtonHeight = (int)size; }
        public ButtonAttribute(int buttonSize) { ButtonHeight = buttonSize; }
    }

    public class InlineEditorAttribute : OdinStandInAttribute
    {
        public bool Expanded;
        public InlineEditorModes InlineEditorMode;
        public InlineEditorObjectFieldModes ObjectFieldMode;
        public InlineEditorAttribute(InlineEditorModes inlineEditorMode = InlineEditorModes.GUIOnly, InlineEditorObjectFieldModes objectFieldMode = InlineEditorObjectFieldModes.Boxed)
        { InlineEditorMode = inlineEditorMode; ObjectFieldMode = objectFieldMode; }
    }

    public class OnValueChangedAttribute : OdinStandInAttribute
    {
        public string MethodName;
        public OnValueChangedAttribute(string methodName) { MethodName = methodName; }
    }

    public class PropertyOrderAttribute : OdinStandInAttribute
    {
        public float Order;
        public PropertyOrderAttribute(float order) { Order = order; }
    }

    public class ValueDropdownAttribute : OdinStandInAttribute
    {
        public string MemberName;
        public ValueDropdownAttribute(string memberName) { MemberName = memberName; }
    }

    public class TableMatrixAttribute : OdinStandInAttribute
    {
        public string DrawElementMethod;
        public bool ResizableColumns = true;
        public bool HideColumnIndices;
        public bool HideRowIndices;
        public bool SquareCells;
    }

    public class LabelTextAttribute : OdinStandInAttribute
    {
        public string Text;
        public LabelTextAttribute(string text) { Text = text; }
    }

    public class ListDrawerSettingsAttribute : OdinStandInAttribute
    {
        public string OnBeginListElementGUI;
    }

    public class MinMaxSliderAttribute : OdinStandInAttribute
    {
        public float MinValue;
        public float MaxValue;
        public bool ShowFields;
        public MinMaxSliderAttribute(float minValue, float maxValue, bool showFields = false) { MinValue = minValue; MaxValue = maxValue; ShowFields = showFields; }
    }
}
