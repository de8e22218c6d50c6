/*
 * A controllable entity that adds troop and Skitarii checks and a cognition deployment cost.
 */
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Data.Entities
{
    public interface IEntityMechanicus : IEntityControllable
    {
        bool IsTroop();

        bool IsSkitarii();

        int GetCognitionDeploymentCost();
    }
}
