/*
 * Raises the awakening gauge by a count and, when that raise moves the gauge into a different
 * alarm level, also plays the level-change sound. ManageGameEffects records the crossing in a
 * field that ManageSteps reads, so effects must run before steps.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonAwakeIncrease : Action
    {
        private int nb;
        /// <summary>
        /// Set only in ManageGameEffects and never reset, so it reads false until effects have run.
        /// </summary>
        bool newLevel;
        public ActionDungeonAwakeIncrease(int nb)
        {
            this.nb = nb;
        }

        public override void ManageGameEffects()
        {
           // Alarm level taken before the effect is applied and compared with the level afterwards
           // to detect a crossing.
           AWAKE_LEVEL before =  DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel();
            Apply(new GameEffectDungeonAwakeIncrease(nb));
            if (before != DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel())
            {       
                newLevel = true;
            }
        }

        public override void ManageSteps()
        {
            if (newLevel)
            {
                // The parameter is the enum value plus one: a new level whose value is 2 sends 3.
                AppendStep(new StepFmodEventInstanceSetParameterValue(AssetLibrary.Get<SoundLibrary>().sfxChangeAwakeningLevel, "Awakening", (int)DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel() + 1 ));
                AppendStep(new StepFmodEventInstanceStart(AssetLibrary.Get<SoundLibrary>().sfxChangeAwakeningLevel));
            }

            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/AWAKENING_Gauge/M_DungeonAwakeningGauge_UP"));
            AppendStep(new StepUIDungeonAwakeSlotsRefresh());
        }
    }
}
