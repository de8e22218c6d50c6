/*
 * Serializable saved state of a sarcophagus node. Setup copies the entity's awakening and
 * auto-execution settings into plain fields. The awake flag, the disabled flag, the two has- flags
 * and the two counters keep their default false and zero until other code writes them. Init and
 * Inject change no field here.
 */
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Entities
{
    [System.Serializable]
    public class NodeSarcophagusData : ISavedInjectable
    {
        public bool                         isAwake;

        public bool                         interactiveIsDisable;

        public bool                         autoExecuteWhenEnterRoom;

        public bool                         hasAutoExecuteWhenEnterRoom;

        public bool                         isAutoExecuteWhenAwakeGaugeIncreased;

        public bool                         hasAutoExecuteWhenAwakeGaugeIncreased;

        public int                          currentNbFullTurnUntilAwake;

        public int                          autoExecuteEveryXTurn;

        public List<int>                    autoExecuteAtFullTurns;
        
        public int                          maxExecution;

        public int                          currentExecution;

        public AWAKE_LEVEL                  awakeLevel;

        public IEntityNecron                overrideSpawn;

        /// <summary>
        /// Calls entity.Setup before reading it, so the copied values are the ones that call leaves
        /// on the entity.
        /// </summary>
        public void Setup(Sarcophagus entity)
        {
            entity.Setup();
            
            isAutoExecuteWhenAwakeGaugeIncreased = entity.autoExecuteWhenAwakeLevelIncreased;

            autoExecuteEveryXTurn = entity.autoExecuteEveryXTurn;

            // Assigns the list reference, so this data and the entity share one list; changing it
            // here changes the entity's list too.
            autoExecuteAtFullTurns = entity.autoExecuteAtFullTurns;
            
            autoExecuteWhenEnterRoom = entity.autoExecuteWhenEnterRoom;

            maxExecution = entity.maxExecution;

            awakeLevel = entity.awakeLevel;

            overrideSpawn = entity.overrideSpawn;
        }

        public void Init(NodeSarcophagus nodeSarcophagus)
        {
        }

        /// <summary>
        /// Returns early unless both objects are NodeSarcophagusData; when both are, nothing is
        /// copied between them.
        /// </summary>
        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            var nodeData = oldObj as NodeSarcophagusData;
            if (nodeData == null) return;

            var newNodeData = newObj as NodeSarcophagusData;
            if (newNodeData == null) return;
        }
    }
}
