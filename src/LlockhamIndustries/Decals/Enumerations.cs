/*
 * Enumerations for the decal system, grouped by projector, decal, fade, material and mask
 * settings. They carry no behavior themselves; each value only names a choice that other code
 * reads. Members without explicit values count up from zero in declaration order, so reordering or
 * inserting one changes the number stored in any serialized field of that type.
 */
namespace LlockhamIndustries.Decals
{
    #region Projector Enums

    public enum ProjectionType
    {
        Decal,
        OmniDecal
    }

    #endregion

    #region Decal Enums

    public enum CollisionCondition
    {
        Enter,
        Delay,
        Constant,
        Exit
    }

    public enum RotationSource
    {
        Velocity,
        Random
    }

    public enum Frequency
    {
        PerFrame,
        TenPerSec,
        OncePerSec
    }

    public enum CastMethod
    {
        Point,
        Area
    }

    public enum PrintParent
    {
        Default,
        Surface,
    }

    public enum PrintSelection
    {
        All,
        Random,
        Layer,
        Tag
    }

    #endregion

    #region Fade Enums

    public enum FadeType
    {
        Alpha,
        Scale,
        Both,
    }

    public enum FadeWrapMode
    {
        Once,
        Clamp,
        Loop,
        PingPong
    }

    #endregion

    #region Material Enums

    /// <summary>
    /// Null is declared first, so its value is 0, which is also what an unassigned field of this
    /// type holds.
    /// </summary>
    public enum ShaderReplacement
    {
        Null,
        SingleTarget,
        SinglePass,
        DoublePass,
        TriplePass,
        Classic
    }

    public enum GlossType
    {
        Shine,
        Dull,
    }

    public enum SystemPath
    {
        Forward,
        Deferred,
    }

    public enum PropertyType
    {
        Color,
        Float,
        Combo,
        Vector,
    }

    public enum TransparencyType
    {
        Cutout,
        Blend,
    }

    #endregion

    #region Decal Mask Enums

    /// <summary>
    /// The two members name opposite senses: draw everywhere except a set, or draw only on a set.
    /// </summary>
    public enum MaskMethod
    {
        DrawOnEverythingExcept,
        OnlyDrawOn
    }

    #endregion
}
