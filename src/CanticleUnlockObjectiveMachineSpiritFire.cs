/*
 * Unlocks once the stats' machineSpiritFire counter reaches the serialized threshold of the same
 * name; the counter is the progress value and the threshold is the only argument to the localized
 * requirement format.
 */
using ZenveVik.Utils.I2Localization;
using UnityEngine;

public class CanticleUnlockObjectiveMachineSpiritFire : CanticleUnlockObjective
{
    /// <summary>
    /// Inclusive lower bound, checked by Unlocked with &gt;=.
    /// </summary>
    [SerializeField] private int machineSpiritFire = 1;

    public override bool Unlocked(StatsContainer currentStats)
    {
        return CalculteValue(currentStats) >= machineSpiritFire;
    }

    public override int GetUnlockValue()
    {
        return machineSpiritFire;
    }

    public override int GetCurrentValue(StatsContainer currentStats)
    {
        return CalculteValue(currentStats);
    }

    public override string GetUnlockRequirement()
    {
        return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleObjectiveMachineSpiritFire, new object[] { machineSpiritFire });
    }

    private int CalculteValue(StatsContainer currentStats)
    {
        return currentStats.machineSpiritFire;
    }
}
