namespace LlockhamIndustries.VR
{
    /// <summary>
    /// Left = 0 and Right = 1 implicitly, so a default Hand is Left.
    /// </summary>
    public enum Hand
    {
        Left,
        Right
    }

    /// <summary> The different weapon modes, allowing the player to switch between different states. </summary>
    public enum WeaponMode
    {
        /// <summary> The player is currently holding the weapon. </summary>
        Held,
        /// <summary> The player has let go of the weapon, but the weapon won't be dropped until a certain height is reached. </summary>
        Prereleased,
        /// <summary> The weapon is fully released, either because the player is holding it again or because it has been dropped. </summary>
        Released
    }
}
