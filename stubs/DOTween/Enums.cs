// Stand-in for DOTween's enums (not the library): Ease, LoopType, RotateMode, PathType, PathMode, LogBehaviour.
namespace DG.Tweening
{
    /// <summary>Easing curves; each is computed in EaseManager from its formula.</summary>
    public enum Ease
    {
        Unset, Linear,
        InSine, OutSine, InOutSine,
        InQuad, OutQuad, InOutQuad,
        InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart,
        InQuint, OutQuint, InOutQuint,
        InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic,
        InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce
    }

    /// <summary>Restart starts each loop over, Yoyo runs every second loop backwards, Incremental adds the change again each loop.</summary>
    public enum LoopType { Restart, Yoyo, Incremental }

    /// <summary>Fast takes the shortest way per axis, FastBeyond360 goes to the angles as given, the AxisAdd modes rotate by the given angles.</summary>
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    /// <summary>Straight segments between waypoints.</summary>
    public enum PathType { Linear }

    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public enum LogBehaviour { Default, Verbose, ErrorsOnly }
}
