/*
 * Unlocks once the stats' useCanticle count reaches the serialized useCanticle threshold; the
 * count is the progress value and the threshold is formatted into the localized requirement.
 */
using ZenveVik.Utils.I2Localization;
using UnityEngine;

public class CanticleUnlockObjectiveUseCanticle : CanticleUnlockObjective
{
    /// <summary>
    /// Inclusive target: Unlocked is true when the count equals this value, for example 1 use
    /// against the default of 1.
    /// </summary>
    [SerializeField] private int useCanticle = 1;

    public override bool Unlocked(StatsContainer currentStats)
    {
        return CalculteValue(currentStats) >= useCanticle;
    }

    public override int GetUnlockValue()
    {
        return useCanticle;
    }

    public override int GetCurrentValue(StatsContainer currentStats)
    {
        return CalculteValue(currentStats);
    }

    public override string GetUnlockRequirement()
    {
        return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleObjectiveUseCanticle, new object[] { useCanticle });
    }

    private int CalculteValue(StatsContainer currentStats)
    {
        return currentStats.useCanticle;
    }
}
