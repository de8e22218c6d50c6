namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>Class to override GetAction to build action.</summary>
    public interface IActionFactory
    {
        /// <summary>
        /// Returns the base Action type; IActionFactory&lt;T&gt; below hides it with a typed
        /// overload.
        /// </summary>
        Action GetAction();
    }

    public interface IActionFactory<T> : IActionFactory where T : Action
    {
        /// <summary>
        /// The new modifier hides the untyped GetAction so callers get T directly.
        /// </summary>
        new T GetAction();
    }
}
