/*
 * Condition for the Ekropis lord. It succeeds at once if the lord has been hit. Otherwise it
 * succeeds only when no active sarcophagus can still execute and the Necron player has no active,
 * alive Vargard. Any other node type fails.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Targets")]
    public class LordEkropisActivated : ConditionalINodeSkillable
    {
        public LordEkropisActivated() : base()
        {
        }

        public override TaskStatus OnUpdate()
        {
            var nodeNecronLordEkropis = nodeSkillable as NodeNecronLordEkropis;
            if (nodeNecronLordEkropis == null)
            {
                return TaskStatus.Failure;
            }

            // Having been hit overrides every check below.
            if (nodeNecronLordEkropis.data.hasBeenHit)
            {
                return TaskStatus.Success;
            }

            var activeSarcophagus = SearchINodeInteractiveFactory
                .GetAllActiveCanExecute();
            foreach (var search in activeSarcophagus)
            {
                var sarcophagus = search as NodeSarcophagus;
                if (sarcophagus == null)
                {
                    continue;
                }
                // A single executable sarcophagus is enough to fail.
                return TaskStatus.Failure;
            }

            // Holds every active, alive controllable of the Necron player; only NodeNecronVargard
            // entries among them matter.
            var allLivingMetalWall = SearchINodeControllableFactory.GetAllActiveAlive(
                DungeonManager.GetNecron().GetPlayer());
            
            foreach (var search in allLivingMetalWall)
            {
                var vargard = search as NodeNecronVargard;
                if (vargard == null)
                {
                    continue;
                }
                return TaskStatus.Failure;
            }
            return TaskStatus.Success;
        }
    }
}
