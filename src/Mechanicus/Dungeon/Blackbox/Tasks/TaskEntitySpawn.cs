/*
 * Spawns an entity, then places and names it, gives its Node a GUID, optionally initializes it and
 * loads saved node data. Execute yields the entity's Spawn, waits one frame, runs onSetup, then
 * sets the position. The GUID comes from injected save data or is new. Unless a subclass set
 * customInjectData to do it itself, Execute ends with InjectData. InjectData(SavedNode, bool) has
 * to be called before Execute runs, because Execute reads the fields it sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskEntitySpawn<T> : Task where T : IEntity
    {
        protected T entity;
        protected Vector3 position;
        Action<T> onSetup;
        protected bool initialize;
        protected EntityData entityData;
        protected SavedNode injectData = null;
        protected bool showBeforeInject = false;
        protected bool customInjectData = false;
        /// <summary>
        /// Static in a generic class, so each closed type T keeps its own counter:
        /// TaskEntitySpawn&lt;IEntity&gt; and other T values number separately.
        /// </summary>
        static int index;

        protected TaskEntitySpawn(T entity, Vector3 position, Action<T> onSetup, bool initialize, EntityData entityData = null)
        {
            this.entity = entity;
            this.position = position;
            this.onSetup = onSetup;
            this.initialize = initialize;
            this.entityData = entityData;
        }

        public override IEnumerator Execute()
        {
            yield return entity.Spawn();

            yield return new CustomWaitForNextFrame();
            // Suffixes the counter, so the third spawn of this T gets " 2" appended to its name.
            entity.GetComponent().gameObject.name += " " + TaskEntitySpawn<T>.index;
            index++;

            if (onSetup != null)
            {
                // Runs before the position is set, so a position assigned in onSetup is
                // overwritten.
                onSetup(entity);
            }
            
            entity.GetComponent().transform.position = position;
            
            if (injectData != null)
            {
                // Gives the node the same GUID as the saved node it is being restored from.
                entity.GetComponent().GetComponent<Node>().UniqueId.OverrideGuid(injectData.guid);
            }
            else
            {
                // With no saved data, each spawn gets a fresh GUID.
                entity.GetComponent().GetComponent<Node>().UniqueId.OverrideGuid(Guid.NewGuid());
            }

            if (initialize)
            {
                yield return Execute(new TaskEntityInitialize(entity));
            }
            
            // A subclass that sets customInjectData to true must call InjectData() itself.
            if (customInjectData == false)
            {
                Debug.LogWarning("test " + entity.GetComponent());
                yield return InjectData();
            }
        }
        
        protected IEnumerator InjectData()
        {
            // No saved data: nothing to show or load.
            if (injectData == null)
            {
                yield break;
            }

            if (showBeforeInject)
            {
                AppendStep(new StepGameObjectShow(
                    entity.GetNode().Get().gameObject
                ));
                // Waits on the layer named by the STEP_LAYER parameter, so the show step finishes
                // before data is loaded.
                yield return new WaitUntilTimelineLayerEmpty(
                    GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER)
                );
            }
            
            yield return Execute(new TaskInjectNodeData(entity.GetNode() as ISaveable, injectData));
        }

        /// <summary>
        /// Returns this so it can be chained onto the constructor, as TaskEntitySpawnFactory does.
        /// </summary>
        public TaskEntitySpawn<T> InjectData(SavedNode data, bool showBeforeInject)
        {
            injectData = data;
            this.showBeforeInject = showBeforeInject;
            return this;
        }
    }
    
    public class TaskEntitySpawnEntity : TaskEntitySpawn<IEntity>
    {
        public TaskEntitySpawnEntity(IEntity entity, Vector3 position, Action<IEntity> onSetup, bool initialize, EntityData entityData = null) : base(entity, position, onSetup, initialize, entityData)
        {
        }
    }
}
