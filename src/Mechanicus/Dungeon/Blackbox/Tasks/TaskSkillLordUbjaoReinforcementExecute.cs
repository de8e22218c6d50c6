/*
 * Runs Lord Ubjao's reinforcement skill after the inherited skill execution. It opens a random set
 * of active flayed-one spawns that can execute, capped by the room left under the configured
 * maximum of living flayed ones. It stops silently if the caster is not Ubjao, if no such spawn
 * exists, or if there is no room. Otherwise it queues a HUD line, a sound, an animation trigger, a
 * one-second wait, and a buff VFX, then runs a nested task on the chosen spawns.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using I2.Loc;
using Sirenix.Utilities;
using Vectrosity;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordUbjaoReinforcementExecute : TaskINodeSkillableSkillExecute
    {
        
        public TaskSkillLordUbjaoReinforcementExecute(){}
        public TaskSkillLordUbjaoReinforcementExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill){}
        
        public override IEnumerator Execute()
        {            
            yield return base.Execute();
            
            NodeNecronLordUbjao ubjao = item as NodeNecronLordUbjao;
            if(ubjao ==null) yield break;
            
            // Get the active sarcophagus spawns
            List<INodeInteractive> nodeInteractives = SearchINodeInteractiveFactory.GetAllActiveCanExecute()
                .Where(s => s is NodeFlayedOneSpawn).ToList();
            if (nodeInteractives.Count == 0) yield break;
            
            // Max to spawn and in battle, return if nothing to spawn
            int nbToSpawn = ubjao.data.entity.baseData.flayedOnesPerTurn;
            int nbInBattle =
                SearchINodeDestroyableFactory
                    .GetAllActiveAlive()
                    .Count(n => n is NodeNecronFlayedOne);
            int maxInBattle = ubjao.data.entity.baseData.maxFlayedOnes;
            // The clamp keeps the count between zero and the free room. For example, 3 per turn
            // with a max of 5 and 4 alive gives 1. If the alive count already meets or exceeds the
            // max, the upper bound is zero or negative, the result is at most 0, and the next line
            // exits.
            nbToSpawn = Mathf.Clamp(nbToSpawn, 0, maxInBattle - nbInBattle);
            if(nbToSpawn <= 0) yield break;
            
            // The list is shuffled so that the spawns taken from its front are chosen at random.
            nodeInteractives.Shuffle();
            
            List<INodeInteractive> sarcophagusToOpen = new List<INodeInteractive>();
            // Iterations beyond the number of spawns are skipped. For example, 3 to spawn with
            // only 2 spawns opens both of them.
            for (int i = 0; i < nbToSpawn; i++)
            {
                // skip
                if(i >= nodeInteractives.Count) continue;

                // add to open sarcophagus list
                sarcophagusToOpen.Add(nodeInteractives[i]);
            }
            
            // ANIMATE
            AppendStep(
                new StepHUDINodeTextInfoShow(item, 1.5f)
                    .SetLine1(ScriptLocalization.HUD.EndlessLegions, Color.white));
            AppendStep(new StepFmodEventPlayOneShot("event:/ANIMATIONS_PERSONNAGES/LORD_UBJAO/M_Anim_LORD_UBJAO_Call_FlayedOnes"));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Special_Ability, true));
            AppendStep(new StepWait(1f));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));

            // The nested task is created after the announcement steps are appended, so it follows
            // them in order.
            var task = new TaskINodeInteractiveExecuteCustoms(sarcophagusToOpen);
            yield return this.Execute(task);
        }
    }
}
