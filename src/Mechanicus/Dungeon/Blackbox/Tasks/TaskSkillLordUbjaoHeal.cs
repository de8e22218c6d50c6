/*
 * Heals Lord Ubjao by an amount tied to its dead flayed ones. When the amount is positive, it
 * resets the dead counter, raises maximum health by the amount, and heals the same amount. It then
 * queues camera, HUD health and text, animation, and VFX steps, and waits until the timeline is
 * empty. Execute reads ubjao straight away, so the task must be built with the constructor that
 * takes the node.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordUbjaoHeal : Task
    {
        private NodeNecronLordUbjao ubjao;
        
        public TaskSkillLordUbjaoHeal(){}
        
        public TaskSkillLordUbjaoHeal(NodeNecronLordUbjao ubjao)
        {
            this.ubjao = ubjao;
        }

        public override IEnumerator Execute()
        {
            // The amount is the per-flayed-one value times the dead count. For example, 50 per
            // flayed one with 3 dead gives 150, so max health rises by 150 and 150 is healed.
            int hpRestored = ubjao.data.entity.baseData.hpRestoredPerFlayedOne * ubjao.data.nbDeadFlayedOne;
            INodeDestroyable nodeDestroyable = ubjao;
            // With zero dead or a zero rate, nothing is applied, no step is queued, and the dead
            // counter is not reset.
            if (hpRestored <= 0) yield break;
            
            // Renew flayed ones
            Apply(new GameEffectNodeNecronLordUbjaoResetDeadFlayedOne(ubjao));
            // Raise hp max
            Apply(new GameEffectEntityLifeSetMax(
                ubjao.data.life, 
                Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH, 
                ubjao.data.life.GetMax(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH) + hpRestored));
            // Heal HP
            Apply(new GameEffectEntityLifeHeal(ubjao.data.life, Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH, hpRestored));
            // vfx
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, ubjao.GetINodeControllable().GetCenterPosition()));
            AppendStep(new StepHUDINodeDestroyableHealthRefresh(ubjao));
            AppendStep(new StepHUDINodeDestroyableHealthShow(ubjao, -1));
            AppendStep(new StepHUDINodeTextInfoShow(ubjao, 2f).SetLine1(
                    I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Add_Max_Health, hpRestored), ColorConstant.health)
                .SetLine2(
                    I2LocalizationManager.Format(I2.Loc.ScriptLocalization.HUD.BloodProtocol), Color.white)
            );
            AppendStep(new StepINodeAnimateStateFactory(ubjao.Node, NodeConfig.TRIGGER.Special_Ability, true));
            AppendStep(new StepWait(1f));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cryptekHeal, ubjao.GetINodeControllable().GetCenterPosition()));
            // nodeDestroyable is ubjao itself, so this VFX also plays on Ubjao, at the center
            // given by its INodeDestroyable view.
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cognitionExtraction, nodeDestroyable.GetCenterPosition()));
            AppendStep(new StepWait(0.5f));
            // The health bar is hidden only after the 0.5-second wait that follows both VFX.
            AppendStep(new StepHUDINodeDestroyableHealthHide(ubjao));
            
            // The task ends only once every queued step has played.
            yield return WaitUntilTimelineEmpty.Default;
        }
    }
}
