namespace LlockhamIndustries.Misc
{
    /// <summary> Controls the current state of the pressure trap. </summary>
    public enum TrapState
    {
        /// <summary> The trap is not pressed down. </summary>
        Idle,
        /// <summary> The trap is currently in the process of being pressed down. </summary>
        Triggering,
        /// <summary> The trap is ready to be pressed down again. </summary>
        Rearming
    }
}
