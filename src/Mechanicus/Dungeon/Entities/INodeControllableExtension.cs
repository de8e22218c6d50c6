/*
 * Gives controllable nodes two lookups: the sound played when they are selected and the cognition
 * cost of deploying them. A techpriest node takes its sound from its own data, and other nodes
 * take it from their entity's reference data. A node whose entity is not IEntityMechanicus costs 0
 * to deploy.
 */
using JetBrains.Annotations;

using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Entities
{
    public static class INodeControllableExtension
    {
        public static string GetSfxSelection(this INodeControllable nodeControllable)
        {
            if(nodeControllable == null)
                return null;
            var nodeTechpriest    = nodeControllable as NodeTechpriest;
            if (nodeTechpriest != null)
                return nodeTechpriest.data.info.sfxSelection;

            // An empty sfxSelection falls through to null, so callers get either a sound or null.
            var entityMechanicus = nodeControllable.GetEntity().RefData as EntityControllableDataBase;
            if (entityMechanicus != null && entityMechanicus.sfxSelection != string.Empty)
                return entityMechanicus.sfxSelection;

            return null;
        }

        public static int GetDeploymentCognitionCost(this INodeControllable nodeControllable)
        {
            var entityMechanicus = nodeControllable.GetEntity() as IEntityMechanicus;

            if(entityMechanicus == null)
                return 0;

            return entityMechanicus.GetCognitionDeploymentCost();
        }
    }
}
