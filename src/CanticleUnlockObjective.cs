using System;

/// <summary>
/// Condition on the campaign statistics that unlocks a canticle, with its progress for display.
/// </summary>
[Serializable]
public abstract class CanticleUnlockObjective
{
    public abstract bool Unlocked(StatsContainer currentStats);

    public abstract int GetUnlockValue();

    public abstract int GetCurrentValue(StatsContainer currentStats);

    public abstract string GetUnlockRequirement();
}
