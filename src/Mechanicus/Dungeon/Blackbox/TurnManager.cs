/*
 * Owns the ordered list of turn entities for a battle and the turn counter. SetupTurnEntities
 * fills the list with three system entities and every controllable's entities, sorted by
 * initiative. The insert helpers place later entities next to a neighbour, and GetNextTurnEntity
 * picks which unexecuted entity runs. After deserialization Load must run so the three system
 * fields point to the instances inside the list, because the insert fallbacks and
 * GetTurnEntityEndTurn compare by reference. Awake publishes the instance as
 * BattleManager.TurnManager, which controllables read for the turn number.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox
{
    public class TurnManager : SerializedMonoBehaviour
    {
        [SerializeField]
        private List<ITurnEntity> turnEntities = new List<ITurnEntity>();

        [SerializeField]
        int nbTurn;

        [SerializeField]
        ITurnEntity currentTurnEntity;

        public bool needAutosave;

        private TurnEntityNecronActivity necronActivity = new TurnEntityNecronActivity();
        private TurnEntityReinforcement  reinforcement = new TurnEntityReinforcement();
        private TurnEntityEndTurn        endTurn = new TurnEntityEndTurn();

        private void Awake()
        {
            BattleManager.TurnManager = this;
        }

        #region Global Commands

        public void Clean()
        {
            // Resets for a new battle; the list stays empty until SetupTurnEntities runs.
            nbTurn   = 0;
            turnEntities = new List<ITurnEntity>();
            currentTurnEntity  = null;

            necronActivity = new TurnEntityNecronActivity();
            reinforcement = new TurnEntityReinforcement();
            endTurn = new TurnEntityEndTurn();

            needAutosave = false;
        }

        public void Load()
        {
            foreach (ITurnEntity turnEntity in turnEntities)
            {
                turnEntity.Load();

                // Keeps the field and the list sharing one instance; otherwise
                // IndexOf(reinforcement) or IndexOf(endTurn) would find nothing.
                if (turnEntity is TurnEntityNecronActivity)
                {
                    necronActivity = (TurnEntityNecronActivity)turnEntity;
                    continue;
                }

                if (turnEntity is TurnEntityReinforcement)
                {
                    reinforcement = (TurnEntityReinforcement)turnEntity;
                    continue;
                }

                if (turnEntity is TurnEntityEndTurn)
                {
                    endTurn = (TurnEntityEndTurn)turnEntity;
                    continue;
                }
            }
        }
        #endregion

        #region Setup Commands

        public void SetupTurnEntities(List<INodeControllable> controllables)
        {
            turnEntities.Clear();

            turnEntities.Add(necronActivity);
            turnEntities.Add(reinforcement);
            turnEntities.Add(endTurn);

            foreach (INodeControllable controllable in controllables)
            {
                foreach (TurnEntityControllable turnEntity in controllable.GetTurnEntityControllables())
                    turnEntities.Add(turnEntity);
            }

            // Sorting with int.MaxValue as the execution number leaves out the first-execution
            // shift of controllables. Example: controllables at 700 and 500 order as Necron
            // activity, reinforcement, 700, 500, end turn.
            turnEntities = turnEntities
                                  .OrderByDescending(t => t.GetInitiative(int.MaxValue))
                                  .ToList();
        }

        #endregion

        #region Set Commands

        public void SetTurnEntity(ITurnEntity turnEntity)
        {
            currentTurnEntity = turnEntity;
        }

        public void AddTurnEntityAfter(ITurnEntity turnEntity, ITurnEntity after)
        {
            int index = turnEntities.IndexOf(after);

            // After must contain a reinforcement entity
            if (index < 0)
                index = turnEntities.IndexOf(reinforcement);
                
            // If neither entity is found the index is -1 and the new entity goes to the front.
            turnEntities.Insert(index + 1, turnEntity);
        }

        public void AddTurnEntityBefore(ITurnEntity turnEntity, ITurnEntity before)
        {
            int index = turnEntities.IndexOf(before);

            // Before must contain an end turn entity
            if (index < 0)
                index = turnEntities.IndexOf(endTurn);
                
            // If neither before nor the end turn entity is in the list, Insert(-1) throws
            // ArgumentOutOfRangeException, so one of them must be present.
            turnEntities.Insert(index, turnEntity);
        }

        public void RemoveTurnEntity(ITurnEntity turnEntity)
        {
            turnEntities.Remove(turnEntity);
        }

        /// <summary>
        /// Expects descending initiative order: walks forward and returns the last entity whose
        /// initiative is not below the new one. Example: 900, 700, 500 with a new 600 returns the
        /// 700 entity; a new 1000 finds none, logs an error and returns the first.
        /// </summary>
        public ITurnEntity GetBeforeTurnEntityIfInsert(ITurnEntity turnEntityToAdd)
        {
            ITurnEntity before = null;

            foreach (ITurnEntity turnEntity in turnEntities)
            {
                if (turnEntity.GetInitiative(int.MaxValue) < turnEntityToAdd.GetInitiative(int.MaxValue))
                    break;

                before = turnEntity;
            }

            if (before == null)
            {
                Debug.LogError("No turn entity available!!!");
                return turnEntities.First();
            }

            return before;
        }

        /// <summary>
        /// Returns the last entity in list order whose initiative is below the new one's. Example:
        /// 900, 700, 500, 100 with a new 600 returns the 100 entity.
        /// </summary>
        public ITurnEntity GetAfterTurnEntityIfInsert(ITurnEntity turnEntityToAdd)
        {
            ITurnEntity after = null;

            foreach (ITurnEntity turnEntity in turnEntities)
            {
                if (turnEntity.GetInitiative(int.MaxValue) < turnEntityToAdd.GetInitiative(int.MaxValue))
                    after = turnEntity;
            }

            if (after == null)
            {
                Debug.LogError("No turn entity available!!!");
                return turnEntities.First();
            }

            return after;
        }
        #endregion

        #region Get Commands

        public ITurnEntity GetNextTurnEntity()
        {
            // Delayed entities score -500000 minus their delay index, so a lower DelayIndex goes
            // first and all of them sit below non-delayed keys above -500000 yet above the end
            // turn entity. Other keys subtract the list position to break ties: two 700s at
            // positions 3 and 5 score 697 and 695.
            var orderedTurnEntities = turnEntities
                                     .Where(t => !t.IsExecuted)
                                     .OrderByDescending(t => !t.IsDelayed ? t.GetInitiative(t.GetNbExecution()) - turnEntities.IndexOf(t) : -500000 - t.DelayIndex);

            foreach (ITurnEntity turnEntity in orderedTurnEntities)
                return turnEntity;

            Debug.LogError("No turn entity available!!!");
            // Reached when every entity is executed; First throws on an empty list.
            return turnEntities.First();
        }

        [CanBeNull]
        public ITurnEntity GetCurrentTurnEntity()
        {
            return currentTurnEntity;
        }

        public IEnumerable<TurnEntityControllable> GetTurnEntities(INodeControllable nodeControllable)
        {
            foreach (ITurnEntity turnEntity in turnEntities)
            {
                TurnEntityControllable controllable = turnEntity as TurnEntityControllable;
                if (controllable != null)
                    if (controllable.NodeControllable == nodeControllable)
                        yield return controllable;
            }
        }

        public List<ITurnEntity> GetTurnEntities()
        {
            // Returns the live list, so callers' changes alter the turn order directly.
            return turnEntities;
        }

        public ITurnEntity GetTurnEntityEndTurn()
        {
            return endTurn;
        }

        #endregion

        #region Battle Sequence

        public void CreateTurn()
        {
            // The counter reads 1 after the first call; controllables apply their first-turn shift
            // while it is at most 1.
            nbTurn++;
            needAutosave = true;
        }

        public void Clear()
        {
            nbTurn = 0;
        }

        #endregion

        #region Trigger System

        public int GetTurnNumber()
        {
            return nbTurn;
        }

        public bool IsFirstTurn()
        {
            if (nbTurn == 1)
                return true;

            return false;
        }

        public void SetNbTurn(int nbTurn)
        {
            this.nbTurn = nbTurn;
        }
        #endregion

        #region Serialize
        public void SetTurnEntities(List<ITurnEntity> value)
        {
            // Replaces the list as given; call Load afterwards so entities resolve their nodes and
            // the system fields point into this list.
            turnEntities = value;
        }
        #endregion
    }
}
