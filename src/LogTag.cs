/// <summary>
/// Holds the tag names used to group log output; LogConfig below registers only the SAVE and SOUND
/// tags.
/// </summary>
public class LogTag
{
    public const string TASK = "Task";
    public const string ACTION = "Action";
    public const string STEP = "Step";
    public const string AI    = "AI";
    public const string HIT   = "Hit";
    public const string SAVE = "Save";
    public const string INPUT = "Input";
    public const string SOUND = "Sound";
}
