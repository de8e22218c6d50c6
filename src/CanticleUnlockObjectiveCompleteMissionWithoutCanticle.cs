/*
 * Unlocks once the stats' count of missions finished without a canticle reaches missionToComplete;
 * that count is also the progress value, and the threshold is formatted into the localized
 * requirement text.
 */
using ZenveVik.Utils.I2Localization;
using UnityEngine;

public class CanticleUnlockObjectiveCompleteMissionWithoutCanticle : CanticleUnlockObjective
{
    /// <summary>
    /// Inclusive threshold: with the default 1, a single such mission is enough, because Unlocked
    /// compares with &gt;=.
    /// </summary>
    [SerializeField] private int missionToComplete = 1;

    public override bool Unlocked(StatsContainer currentStats)
    {
        return CalculteValue(currentStats) >= missionToComplete;
    }

    public override int GetUnlockValue()
    {
        return missionToComplete;
    }

    public override int GetCurrentValue(StatsContainer currentStats)
    {
        return CalculteValue(currentStats);
    }

    public override string GetUnlockRequirement()
    {
        return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleObjectiveMissionWithoutCanticle, new object[] { missionToComplete });
    }

    private int CalculteValue(StatsContainer currentStats)
    {
        return currentStats.missionDoneWithoutCanticle;
    }
}
