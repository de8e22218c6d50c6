namespace ZenveVik.FOV
{
    /// <summary>
    /// Whoever the sources see for: FOVManager keys its cache by owner and joins the views of all
    /// sources with the same owner. Compared by reference.
    /// </summary>
    public interface IFOVOwner
    {
    }
}
