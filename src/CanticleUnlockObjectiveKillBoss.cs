/*
 * Unlocks once the stats' boss kill count reaches bossToKill; that count is the progress value,
 * and the threshold is formatted into the localized requirement text.
 */
using ZenveVik.Utils.I2Localization;
using UnityEngine;

public class CanticleUnlockObjectiveKillBoss : CanticleUnlockObjective
{
    /// <summary>
    /// Compared with &gt;=, so a threshold of 0 is met as soon as the count is 0 or more.
    /// </summary>
    [SerializeField] private int bossToKill = 1;

    public override bool Unlocked(StatsContainer currentStats)
    {
        return CalculteValue(currentStats) >= bossToKill;
    }

    public override int GetUnlockValue()
    {
        return bossToKill;
    }

    public override int GetCurrentValue(StatsContainer currentStats)
    {
        return CalculteValue(currentStats);
    }

    public override string GetUnlockRequirement()
    {
        return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleObjectiveKillBoss, new object[] { bossToKill });
    }

    private int CalculteValue(StatsContainer currentStats)
    {
        return currentStats.bossKilled;
    }
}
