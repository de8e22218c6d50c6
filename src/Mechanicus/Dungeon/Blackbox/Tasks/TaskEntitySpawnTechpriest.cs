/*
 * Spawns a techpriest in stages: the base spawn, then the model, then node setup, activation and
 * data injection, waiting a frame between stages.
 */
using System.Collections;
using Mechanicus.ArkMechanicus.Entities;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEntitySpawnTechpriest : TaskEntitySpawn<Techpriest>
    {
        private NodeTechpriest techpriest;

        public TaskEntitySpawnTechpriest(Techpriest entity, Vector3 position, System.Action<Techpriest> onSetup,
            bool initialize,
            EntityData entityData = null) : base(entity, position, onSetup, initialize, entityData)
        {
            // This flag is kept by the base spawn task. Execute below calls InjectData itself,
            // once the node object is active.
            customInjectData = true;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
            entity.SpawnModel();
            yield return new CustomWaitForNextFrame();
            
            // entity.Node must be a NodeTechpriest; otherwise techpriest is null and the lines
            // below throw.
            techpriest = entity.Node as NodeTechpriest;
        
            if (entityData != null)
            {
                techpriest.data.entityDataGuid = entityData.GetGuid();
            }
                        
            yield return new CustomWaitForNextFrame();
            
            techpriest.gameObject.SetActive(true);
            
            yield return InjectData();
            
            // The model and renderer refreshes come last, after the data has been injected.
            entity.RefreshModel();
            techpriest.Node.nodeRenderer.RefreshPoints();
        }
    }
}
