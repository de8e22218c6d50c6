namespace Mechanicus.Dungeon.Config
{
    /// <summary>
    /// Fixed indices of the world HUD elements, as passed to NodeHUD.GetHud.
    /// </summary>
    public static class HUDConfigConstant
    {
        public static class HUD
        {
            /// <summary>
            /// The battle HUD object, the first of its type (the index other skill cones use).
            /// </summary>
            public const int BATTLE = 0;
        }
    }
}
