/*
 * Base for anything that takes a slot in the battle turn order: it holds an initiative, a per-turn
 * executed flag, a running execution count and a delay position, and exposes them only through
 * explicit ITurnEntity members that forward to protected virtuals. Subclasses supply the begin,
 * main and end tasks. Each of those getters returns null whenever CanExecute rejects the current
 * execution count, so a caller gets null both for a skipped turn and for a phase the subclass has
 * no task for.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox
{
    public abstract class TurnEntity : ITurnEntity
    {
        [SerializeField]
        protected int  initiative;
        [SerializeField]
        protected bool isExecuted;
        /// <summary>
        /// Count of finished executions, raised by one on each ITurnEntity.Execute and never reset
        /// here; the CanExecute and GetInitiative overrides read it to tell first executions from
        /// later ones.
        /// </summary>
        public int nbExecuted;
        [SerializeField]
        protected bool delayed;
        [SerializeField]
        protected int  delayedIndex;

        protected TurnEntity() { }

        protected TurnEntity(int initiative)
        {
            this.initiative = initiative;
        }

        [ShowInInspector]
        string Type
        {
            get { return GetType().ToString(); }
        }

        #region Method to override

        protected virtual void Load() { }

        protected virtual bool CanExecute(int offsetExecution) { return true; }

        protected virtual int GetInitiative(int nbExecution)
        {
            return initiative;
        }

        protected virtual bool DisplayInTimeline()
        {
            return true;
        }
        #endregion

        #region ITurnEntity implementation
        void ITurnEntity.Load()
        {
            Load();
        }

        bool ITurnEntity.IsExecuted
        {
            get { return isExecuted; }
            set { isExecuted = value; }
        }

        int ITurnEntity.GetNbExecution()
        {
            return nbExecuted;
        }

        /// <summary>
        /// Execute only counts; it does not set IsExecuted, which the caller sets through the
        /// property.
        /// </summary>
        void ITurnEntity.Execute()
        {
            nbExecuted++;
        }

        int ITurnEntity.GetInitiative(int nbExecution = int.MaxValue)
        {
            return GetInitiative(nbExecution);
        }

        bool ITurnEntity.IsDelayed
        {
            get { return delayed; }
            set { delayed = value; }
        }

        int ITurnEntity.DelayIndex
        {
            get { return delayedIndex; }
            set { delayedIndex = value; }
        }

        bool ITurnEntity.CanExecute(int offsetExecution)
        {
            return CanExecute(offsetExecution);
        }

        protected abstract Task GetTaskBegin();
        protected abstract Task GetTask();
        protected abstract Task GetTaskEnd();

        Task ITurnEntity.GetTaskBegin()
        {
            if (!CanExecute(nbExecuted))
                return null;
            
            return GetTaskBegin();
        }

        Task ITurnEntity.GetTask()
        {
            if (!CanExecute(nbExecuted))
                return null;

            return GetTask();
        }

        Task ITurnEntity.GetTaskEnd()
        {
            if (!CanExecute(nbExecuted))
                return null;

            return GetTaskEnd();
        }

        bool ITurnEntity.DisplayInTimeline()
        {
            return DisplayInTimeline();
        }
        #endregion
    }
}
