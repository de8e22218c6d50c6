namespace Mechanicus.Data.Entities
{
    /// <summary>
    /// A swarm unit made of several scarabs.
    /// </summary>
    public interface IEntityScarab : IEntityControllable
    {
    }
}
