/*
 * Picks the spawn task for an entity. Techpriest entities go through TaskEntitySpawnTechpriest and
 * all others through TaskEntitySpawnEntity. Each gets the same position, initialize flag, entity
 * data and injected save data. After the spawn finishes, battle objectives are refreshed. Callers
 * can chain InjectData before running the task and read the entity back with GetEntity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEntitySpawnFactory : Task
    {
        IEntity entity;
        Vector3 position;
        Action<IEntity> onSetup;
        bool initialize;
        EntityData entityData;
        protected SavedNode injectData = null;
        protected bool showBeforeInject = false;

        /// <summary>
        /// initialize defaults to true, so spawned entities run TaskEntityInitialize unless the
        /// caller passes false.
        /// </summary>
        public TaskEntitySpawnFactory(IEntity entity, Vector3 position, Action<IEntity> onSetup = null, bool initialize = true, EntityData entityData = null)
        {
            this.entity = entity;
            this.position = position;
            this.onSetup = onSetup;
            this.initialize = initialize;
            this.entityData = entityData;
        }
        
        public override IEnumerator Execute()
        {
            // Techpriests need their own spawn task; every other entity uses the plain IEntity
            // spawn.
            if (entity is Techpriest)
            {
                yield return Execute(
                    new TaskEntitySpawnTechpriest(
                        entity as Techpriest,
                        position,
                        OnSetup,
                        initialize,
                        entityData
                    ).InjectData(
                            injectData,
                            showBeforeInject
                        )
                );
            }
            else
            {
                yield return Execute(
                    new TaskEntitySpawnEntity(
                        entity,
                        position,
                        OnSetup,
                        initialize,
                        entityData
                    ).InjectData(
                        injectData,
                        showBeforeInject
                    )
                );
            }

            // Runs after whichever spawn branch ran, once that task has been awaited.
            yield return Execute(new TaskBattleObjectivesRefresh());
        }

        /// <summary>
        /// showBeforeInject defaults to false; call this before Execute, which forwards both values
        /// to the spawn task.
        /// </summary>
        public TaskEntitySpawnFactory InjectData(SavedNode data, bool showBeforeInject = false)
        {
            injectData = data;
            this.showBeforeInject = showBeforeInject;

            return this;
        }
        
        /// <summary>
        /// Generic wrapper passed as the setup callback to both spawn tasks; it does nothing when
        /// no callback was given.
        /// </summary>
        void OnSetup<T>(T entity)
            where T: IEntity
        {
            if (onSetup != null)
            {
                onSetup.Invoke(entity);
            }
        }

        public T GetEntity<T>() where T : IEntity
        {
            // A direct cast, so it throws InvalidCastException if the entity is not a T.
            return (T)entity;
        }
    }
}
