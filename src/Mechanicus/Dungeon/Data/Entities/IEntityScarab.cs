namespace Mechanicus.Data.Entities
{
    /// <summary>
    /// A necron entity that is a swarm of scarabs.
    /// </summary>
    public interface IEntityScarab : IEntityNecron
    {
    }
}
