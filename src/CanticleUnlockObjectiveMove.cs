/*
 * Unlocks once the stats' steps total reaches the serialized meters threshold; that total is the
 * progress value, and the threshold is formatted into the localized requirement.
 */
using ZenveVik.Utils.I2Localization;
using UnityEngine;

public class CanticleUnlockObjectiveMove : CanticleUnlockObjective
{
    [SerializeField] private int meters = 1;

    public override bool Unlocked(StatsContainer currentStats)
    {
        return CalculteValue(currentStats) >= meters;
    }

    public override int GetUnlockValue()
    {
        return meters;
    }

    public override int GetCurrentValue(StatsContainer currentStats)
    {
        return CalculteValue(currentStats);
    }

    public override string GetUnlockRequirement()
    {
        return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleObjectiveMove, new object[] { meters });
    }

    private int CalculteValue(StatsContainer currentStats)
    {
        // If steps holds a fraction, the cast to int drops it: 9.8 reads as 9, which is still
        // short of a threshold of 10.
        return (int)currentStats.steps;
    }
}
