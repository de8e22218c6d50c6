namespace LlockhamIndustries.Misc
{
    /// <summary> Specifies the different goo types. </summary>
    public enum GooType
    {
        /// <summary> Slides the player along. </summary>
        Slide,
        /// <summary> Launches the player upwards. </summary>
        Bounce,
        /// <summary> Prevents the player from moving at all. </summary>
        Stick
    }

}
