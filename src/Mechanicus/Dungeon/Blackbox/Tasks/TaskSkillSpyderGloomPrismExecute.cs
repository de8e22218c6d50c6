/*
 * Adds area and per-target effects around the buff-target execution of the base class. Execute
 * queues a short wait and an area effect sized from the skill's maximum area range, waits for the
 * timeline to empty, then runs base.Execute and a closing wait. BuffAdded, overridden here,
 * handles one target on a character layer picked by index, which grows by one after each call. For
 * that target it queues a lightning projectile, a buff effect, an energy-armour HUD line and a
 * wait.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using I2.Loc;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillSpyderGloomPrismExecute : TaskSkillBuffTargetExecute
    {
        //Variables
        private int index;

        //Empty constructor
        public TaskSkillSpyderGloomPrismExecute()
        {
            
        }

        //Constructor
        public TaskSkillSpyderGloomPrismExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable,
            skill)
        {
        }

        //Execute task
        public override IEnumerator Execute()
        {
            AppendStep(new StepWait(0.3f));

            //VFX
            Vector3 scale = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max / 4f;
            scale.y = 1f;
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().necronArea, item.GetCenterPosition()).SetScale(scale));

            yield return WaitUntilTimelineEmpty.Default;
            yield return base.Execute();
            
            AppendStep(new StepWait(1.0f));
        }

        //Buff target
        protected override IEnumerator BuffAdded(TargetBuffableInfo target)
        {
            // Each BuffAdded call takes the next layer, so the first call uses
            // GetCharacterLayer(0) and the second GetCharacterLayer(1).
            TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(index);

            AppendStep(new StepWait(0.8f), layer);

            //Moving 
            Vector3 delta = Vector3.up * 0.7f;
            AppendStep(new StepVFXProjectileContainerPlay<VFXGeneratorLightningContainer>(AssetLibrary.Get<VFXLibrary>().necronGeneratorLightning, this.item, target.GetTarget(), null, null).SetPosition(this.item.GetCenterPosition() + delta, target.GetTarget().GetCenterPosition() + delta), layer);

            //Generate VFX
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, target.GetTarget().GetCenterPosition()), layer);
            
            //Generate HUD
			BuffUpdateArmorEnergicalMax buffArmor = skill.Get<SkillBehaviourTargetBuffable>().GetBuff<BuffUpdateArmorEnergicalMax>();
            // Without a BuffUpdateArmorEnergicalMax on the skill the HUD shows 1; otherwise it
            // shows the buff's value cast to int.
            int endurance = (int)(buffArmor == null ? 1 : buffArmor.armorEnergical);
            string finalText = I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Armor_Energ, endurance);

			AppendStep(new StepHUDINodeTextInfoShow(target.GetTarget(), 2.0f).SetLine1(finalText, Mechanicus.Data.Constants.ColorConstant.armorEnergetic), layer);
            
            AppendStep(new StepWait(2), layer);

            this.index++;
            yield break;
        }
    }
}
