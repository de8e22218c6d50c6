/*
 * Scene component that holds an ordered list of cinematic steps and a saved set of the Guids of
 * steps already done. Prepare does nothing, and Initialize creates the empty done set. Saving
 * exposes a single record at index 0. Every INodeSaveable task getter returns null, and the
 * component always reports itself saveable.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(UniqueId))]
    public sealed class Cinematic : SerializedMonoBehaviour, IPreparable, IInitializable, INodeSaveable
    {
        [ListDrawerSettings(OnBeginListElementGUI = nameof(OnBeginListElementGUI))]
        public List<CinematicStep> steps;

        [DisableInEditorMode] public CinematicData data = new CinematicData();

        /// <summary>
        /// Values are explicit and not contiguous, so adding a member does not shift the numbers of
        /// existing ones.
        /// </summary>
        public enum TRIGGERS
        {
            BATTLE_LAUNCH = 2,
            BATTLE_START = 3,
            BATTLE_TURN_BEGIN = 5,
            BATTLE_BEFORE_PLAYING = 10,
            BATTLE_WIN = 50,
            DUNGEON_START = 90,
            DUNGEON_IDLE = 100
        }

        private void OnBeginListElementGUI(int index)
        {
            // Inspector label callback; it skips a null list, an index past the end, and steps
            // without a task.
            if (steps == null || index >= steps.Count || steps[index].task == null)
            {
                return;
            }

            GUILayout.Label(index + ": " + steps[index].task.GetType().GetNiceName());
        }

        #region IPreparable

        void IPreparable.Prepare()
        {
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
            return null;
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
                // CinematicData.Inject is empty, so the loaded record replaces the live one in
                // full, done set included.
                data.Inject(this.data, data);
                this.data = data as CinematicData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            return true;
        }

        #endregion
    }

    [Serializable]
    public class CinematicData : ISavedInjectable
    {
        /// <summary>
        /// Null until Init runs or a saved record is injected.
        /// </summary>
        public HashSet<Guid> cinematicStepDone;

        public void Init()
        {
            cinematicStepDone = new HashSet<Guid>();
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
        }
    }
}
