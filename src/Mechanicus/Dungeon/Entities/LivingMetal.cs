/*
 * Living metal tile that is listed in Search from Prepare until OnDestroy. Awake picks a 1x1 or
 * 2x2 footprint from the material name, and Prepare records the world position in data and the
 * local position as a baseline. Saving exposes one record and returns a TaskInjectDataLivingMetal
 * task for injection. The record's own Setup, Init and Inject are empty, so injecting only swaps
 * in the loaded record.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using ZenveVik.Engine3D;
using System;
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(UniqueId))]
    public sealed class LivingMetal : MonoBehaviour, IPreparable, IInitializable, INodeSaveable
    {
        #region Properties

        private MeshRenderer meshRenderer;

        public Vector3 Dimensions { get; private set; }

        public Vector3 OriginPosition
        {
            // Centre of the corner cell of the footprint; a 2x2 tile at (10,y,10) gives
            // (9.5,y,9.5), and a 1x1 tile gives its own position.
            get
            {
                Vector3 position = transform.position;

                return new Vector3(position.x - (Dimensions.x / 2f - 0.5f), transform.position.y,
                    transform.position.z - (Dimensions.z / 2f - 0.5f));
            }
        }

        public Vector3 baseLocalPosition;
        public GameObject pillarInstance;

        [DisableInEditorMode]
        public LivingMetalData data = new LivingMetalData();

        #endregion

        #region MonoBehaviour

        private void Awake()
        {
            meshRenderer = GetComponent<MeshRenderer>();

            // Requires a MeshRenderer on the same object; a material name containing "2x2" gives a
            // 2x2 footprint and any other gives 1x1, with y set to 0.
            Dimensions = !meshRenderer.sharedMaterial.name.Contains("2x2")
                ? new Vector3(1, 0, 1)
                : new Vector3(2, 0, 2);
        }

        public EngineConfig.ENVIRONMENT GetObstacleType(float height)
        {
            // Any height above 0, such as 0.5 or 2, yields Obstacle4, and 0 or below yields
            // Ground.
            if (height > 1)
            {
                return EngineConfig.ENVIRONMENT.Obstacle4;
            }

            if (height > 0)
            {
                return EngineConfig.ENVIRONMENT.Obstacle4;
            }

            return EngineConfig.ENVIRONMENT.Ground;
        }

        #endregion

        #region IPreparable

        void IPreparable.Prepare()
        {
            // Captures the world position at Prepare, before any later movement.
            data.Position = transform.position;
            baseLocalPosition = transform.localPosition;
            Search.LivingMetals.Add(this);
        }

        private void OnDestroy()
        {
            Search.LivingMetals.Remove(this);
        }

        void IInitializable.Initialize()
        {
            data.Init();
        }

        #endregion

        #region INodeSaveable

        IEntity INodeSaveable.GetEntity()
        {
            return null;
        }

        ITaskSaveData INodeSaveable.GetSaveTask()
        {
            return null;
        }

        ITaskInjectData INodeSaveable.GetInjectTask()
        {
            return new TaskInjectDataLivingMetal(this);
        }

        ITaskLoadData INodeSaveable.GetLoadTask()
        {
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

        #endregion

        #region ISaveable

        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            yield return data;
        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // The record's Inject is empty, so nothing is carried over from the old record.
                data.Inject(this.data, data);
                this.data = data as LivingMetalData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            return true;
        }

        #endregion
    }

    [Serializable]
    public class LivingMetalData : ISavedInjectable
    {
        #region Properties

        public Vector3 Position;
        public float height;

        #endregion

        #region Methodes

        public void Setup(FlyingPlatformDataMb data)
        {
        }

        public void Init()
        {
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
        }

        #endregion
    }
}
