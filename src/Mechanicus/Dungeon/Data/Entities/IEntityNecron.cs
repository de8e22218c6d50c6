namespace Mechanicus.Data.Entities
{
    /// <summary>
    /// A controllable entity of the necron side, one that random deployments and sarcophagi can
    /// spawn.
    /// </summary>
    public interface IEntityNecron : IEntityControllable
    {
    }
}
