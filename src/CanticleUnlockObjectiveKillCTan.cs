/*
 * Turns the stats' ctanKilled flag into 0 or 1 so this yes/no condition fits the counter-style
 * objective interface, with a fixed target of 1 for the unlock test, the progress value and the
 * requirement text.
 */
using ZenveVik.Utils.I2Localization;

public class CanticleUnlockObjectiveKillCTan : CanticleUnlockObjective
{
    public override bool Unlocked(StatsContainer currentStats)
    {
        return CalculteValue(currentStats) >= 1;
    }

    public override int GetUnlockValue()
    {
        return 1;
    }

    public override int GetCurrentValue(StatsContainer currentStats)
    {
        return CalculteValue(currentStats);
    }

    public override string GetUnlockRequirement()
    {
        return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleObjectiveKillCTan, new object[] { 1 });
    }

    private int CalculteValue(StatsContainer currentStats)
    {
        return currentStats.ctanKilled ? 1 : 0;
    }
}
