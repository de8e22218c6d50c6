/// <summary>
/// Base for UI conditions; subclasses report through IsValid whether theirs currently holds.
/// </summary>
public abstract class UIConstraint{
    public abstract bool IsValid();
}
