/*
 * Serializable state for the FlayedOneSpawn node. It holds the configuration that Setup copies
 * from the FlayedOneSpawn entity, plus the runtime flags and counters that the node's interface
 * members read and update.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public class NodeFlayedOneSpawnData : ISavedInjectable
    {
        public bool isAwake;

        public bool interactiveIsDisable;

        public bool autoExecuteWhenEnterRoom;
        public bool hasAutoExecuteWhenEnterRoom;

        public bool isAutoExecuteWhenAwakeGaugeIncreased;
        public bool hasAutoExecuteWhenAwakeGaugeIncreased;

        public int currentNbFullTurnUntilAwake;

        public int autoExecuteEveryXTurn;
        public List<int> autoExecuteAtFullTurns;

        /// <summary>
        /// A value of -1 turns off the cap checked in IsActive. currentExecution rises by one on
        /// each IncreaseCurrentExecution.
        /// </summary>
        public int maxExecution;
        public int currentExecution;

        public AWAKE_LEVEL awakeLevel;

        /// <summary>
        /// Runs entity.Setup() before copying. The entity's autoExecuteWhenAwakeLevelIncreased
        /// value goes into isAutoExecuteWhenAwakeGaugeIncreased.
        /// </summary>
        public void Setup(FlayedOneSpawn entity)
        {
            entity.Setup();
            isAutoExecuteWhenAwakeGaugeIncreased = entity.autoExecuteWhenAwakeLevelIncreased;
            autoExecuteEveryXTurn = entity.autoExecuteEveryXTurn;
            autoExecuteAtFullTurns = entity.autoExecuteAtFullTurns;
            autoExecuteWhenEnterRoom = entity.autoExecuteWhenEnterRoom;
            maxExecution = entity.maxExecution;
            awakeLevel = entity.awakeLevel;
        }
        public void Init(NodeFlayedOneSpawn nodeFlayedOneSpawn)
        {

        }
        /// <summary>
        /// Performs type checks only; no state is carried from the old object to the new one.
        /// </summary>
        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            NodeFlayedOneSpawnData oldData = oldObj as NodeFlayedOneSpawnData;
            if (oldData == null) return;
            NodeFlayedOneSpawnData data = newObj as NodeFlayedOneSpawnData;
            if (data == null) return;
        }
    }
}
