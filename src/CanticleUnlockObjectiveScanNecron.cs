/*
 * Unlocks once the stats' necronScanned count reaches scanNecron; that count is the progress
 * value, and the threshold is formatted into the localized requirement text.
 */
using ZenveVik.Utils.I2Localization;
using UnityEngine;

public class CanticleUnlockObjectiveScanNecron : CanticleUnlockObjective
{
    /// <summary>
    /// Serialized threshold, compared inclusively: with the default 1, a single scan unlocks the
    /// objective.
    /// </summary>
    [SerializeField] private int scanNecron = 1;

    public override bool Unlocked(StatsContainer currentStats)
    {
        return CalculteValue(currentStats) >= scanNecron;
    }

    public override int GetUnlockValue()
    {
        return scanNecron;
    }

    public override int GetCurrentValue(StatsContainer currentStats)
    {
        return CalculteValue(currentStats);
    }

    public override string GetUnlockRequirement()
    {
        return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleObjectiveScanNecron, new object[] { scanNecron });
    }

    private int CalculteValue(StatsContainer currentStats)
    {
        return currentStats.necronScanned;
    }
}
