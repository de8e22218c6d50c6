namespace Mechanicus.Data.Entities
{
    /// <summary>
    /// An enemy unit that sarcophagi and random spawns can bring onto the field.
    /// </summary>
    public interface IEntityNecron : IEntityControllable
    {
    }
}
