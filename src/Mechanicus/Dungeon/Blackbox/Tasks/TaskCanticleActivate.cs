/*
 * Plays a canticle activation as a sequence of timeline steps. It announces the canticle through a
 * static event, records it in the battle data, and applies its Mechanicus and Necron buffs through
 * sub-tasks. The camera is then centered on the first eligible Mechanicus unit, and each eligible
 * unit gets a prayer animation and VFX. After that, the canticle is marked as used and its own
 * follow-up task runs. A unit is eligible if it is the praying techpriest or passes the canticle's
 * IsValid check. The waits for an empty timeline keep these phases from overlapping.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using System;
using System.Collections;
using System.Linq;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskCanticleActivate : TaskItem<Canticle>
    {
        bool use;
        NodeTechpriest prayingTechpriest;

        public static event Action<Canticle> OnExecute;

        public TaskCanticleActivate(Canticle canticle, bool use = true) : base(canticle)
        {
            this.use = use;
        }

        public TaskCanticleActivate SetTechpriest(NodeTechpriest techpriest)
        {
            prayingTechpriest = techpriest;
            return this;
        }

        public override IEnumerator Execute()
        {
            OnExecute?.Invoke(item);

            AddAction(new ActionBattleCanticleAdd(BattleManager.battleData, item));

            foreach(BuffPlayer buff in item.GetBuffs(Faction.TYPE.MECHANICUS))
            {
                yield return Execute(new TaskNodePlayerBuffAdd(DungeonManager.GetMechanicus(), buff, item.targetConstraints));
            }

            foreach (BuffPlayer buff in item.GetBuffs(Faction.TYPE.NECRON))
            {
                yield return Execute(new TaskNodePlayerBuffAdd(DungeonManager.GetNecron(), buff, item.targetConstraints));
            }

            // A 0.5 s pause is queued and then drained together with the buff steps, so the camera
            // moves only after the buffs are shown.
            AppendStep(new StepWait(0.5f));
            yield return WaitUntilTimelineEmpty.Default;

            // Only the first eligible unit is used for centering, with duration 0, because the
            // loop breaks after queuing one step.
            foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
            {
                // The empty branch lets the praying techpriest through even if the canticle's
                // IsValid would reject it; every other unit must pass IsValid.
                if(nodeControllable is NodeTechpriest && nodeControllable == prayingTechpriest)
                {

                }
                else
                {
                    if(!item.IsValid(nodeControllable))
                    {
                        continue;
                    }
                }

                AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeControllable.GetCenterPosition(), 0));
                break;
            }

            // Counts eligible units only, so each one gets the layer for its own index and its
            // wait-then-VFX steps are queued there rather than on one shared layer.
            int i = 0;
            yield return WaitUntilTimelineEmpty.Default;

            AppendStep(new StepFmodEventPlayOneShotDelayed("event:/SFX/Character/M_sfx_PriereCantique_avant_Fight", 0.45f));

            foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
            {
                if (nodeControllable is NodeTechpriest && nodeControllable == prayingTechpriest)
                {

                }
                else
                {
                    if (!item.IsValid(nodeControllable))
                    {
                        continue;
                    }
                }

                TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(i);

                if (nodeControllable is NodeTechpriest)
                {
                    // Only techpriests play the praying animation, but every eligible unit gets
                    // the 1.1 s wait and the VFX.
                    AppendStep(new StepINodeAnimateStateFactory(nodeControllable, NodeConfig.TRIGGER.Praying, true), layer);
                }

                AppendStep(new StepWait(1.1f), layer);
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().prayerUsed, nodeControllable.GetCenterPosition()), layer);

                i++;
            }

            // When use is false, the activation runs in full but the canticle is not counted. The
            // button refresh below then shows canticles minus used, for example 4 − 1 = 3.
            if (use)
            {
                DungeonManager.canticlesUsed.Add(item);
            }

            AppendStep(new StepUIBtnCanticleRefresh(DungeonManager.canticles.Count - DungeonManager.canticlesUsed.Count));
            yield return WaitUntilTimelineEmpty.Default;
            
            // The canticle's follow-up task is reset and bound to this canticle before it runs,
            // and only after the prayer steps have drained.
            if (item.OnExecute != null)
            {
                item.OnExecute.Reset();
                item.OnExecute.SetCanticle(item);

                yield return Execute(item.OnExecute);
            }

            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }
}
