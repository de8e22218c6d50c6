/*
 * Keeps a techpriest's running battle statistics as serializable counters. Listen subscribes
 * handlers to static action and task events and records which NodeTechpriest to track. Each
 * handler adds to a counter only when the event involves that node. Unlisten removes the handlers
 * and forgets the node. Deployments and equipped augments are counted by direct calls rather than
 * events. Clone copies only the counters, so a copy starts out unsubscribed.
 */
using UnityEngine;
using System;
using Mechanicus.Data.Constants;

[System.Serializable]
public class TechpriestStatsContainer
{
    /// <summary>
    /// Saved counters; statFoot is a float because the move event reports fractional distances.
    /// </summary>
    public int statDamageDealt;
    public int statCriticalAttacks;
    public int statEnemiesKilled;
    public float statFoot;
    public int statDamageSuffered;
    public int statDeath;
    public int statCPExtracted;
    public int statEnemiesScanned;
    public int statDodgeAttack;
    public int statArmorBroken;
    public int statDeployments;
    public int statAugmentEquiped;
    public int statPointsRepaired;

    /// <summary>
    /// The tracked node and the subscription flag are runtime only and are not saved.
    /// </summary>
    [NonSerialized]
    private Mechanicus.Dungeon.Entities.NodeTechpriest techpriest;
    [NonSerialized]
    private bool listening;

    public TechpriestStatsContainer()
    {

    }

    /// <summary>
    /// Copies the 13 counters. The tracked node and the listening flag stay at their defaults in
    /// the copy.
    /// </summary>
    public TechpriestStatsContainer Clone()
    {
        TechpriestStatsContainer originalCopy = new TechpriestStatsContainer();

        originalCopy.statDamageDealt = statDamageDealt;
        originalCopy.statCriticalAttacks = statCriticalAttacks;
        originalCopy.statEnemiesKilled = statEnemiesKilled;
        originalCopy.statFoot = statFoot;
        originalCopy.statDamageSuffered = statDamageSuffered;
        originalCopy.statDeath = statDeath;
        originalCopy.statCPExtracted = statCPExtracted;
        originalCopy.statEnemiesScanned = statEnemiesScanned;
        originalCopy.statDodgeAttack = statDodgeAttack;
        originalCopy.statArmorBroken = statArmorBroken;
        originalCopy.statDeployments = statDeployments;
        originalCopy.statAugmentEquiped = statAugmentEquiped;
        originalCopy.statPointsRepaired = statPointsRepaired;

        return originalCopy;
    }

    /// <summary>
    /// The node is replaced on every call, but handlers are added only the first time while
    /// listening. Calling it again therefore switches the tracked node without doubling the counts.
    /// </summary>
    public void Listen (Mechanicus.Dungeon.Entities.NodeTechpriest techpriest)
    {
        this.techpriest = techpriest;

        if (listening)
            return;

        listening = true;

        this.Log("Start Stats Listening");

        Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableDamage.OnUnitDamaged += OnUnitDamaged;
        Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeSkillableKill.OnExecute += OnKill;
        Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeSkillableMove.OnMove += OnMove;
        Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableRepairMech.OnRepair += OnHeal;
        Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeTacticalPointCollect.OnCognitionCollected += AddCognitionCollected; 

    }

    /// <summary>
    /// Removing a handler that was never added does nothing in C#, so a call without a prior Listen
    /// only clears the node.
    /// </summary>
    public void Unlisten ()
    {
        listening = false;

        this.Log("End Stats Listening");

        techpriest = null;

        Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableDamage.OnUnitDamaged -= OnUnitDamaged;
        Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeSkillableKill.OnExecute -= OnKill;
        Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeSkillableMove.OnMove -= OnMove;
        Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableRepairMech.OnRepair -= OnHeal;
        Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeTacticalPointCollect.OnCognitionCollected -= AddCognitionCollected;

    }

    #region Receivers

    /// <summary>
    /// The two checks are independent, so one hit can count as both suffered and dealt. A dodge by
    /// the tracked node adds to the dodge count and no damage. A non-dodge hit of 7 adds 7 to
    /// statDamageSuffered. Critical hits are counted only among hits the node dealt.
    /// </summary>
    void OnUnitDamaged(int totalDamage, Mechanicus.Dungeon.Entities.INodeDestroyable target, Mechanicus.Dungeon.Helpers.IHitInfo hitInfo)
    {
        if (target as Mechanicus.Dungeon.Entities.NodeTechpriest == techpriest)
        {
            if (hitInfo.GetHitType() == DamageConstant.HIT_TYPE.DODGE)
            {
                statDodgeAttack++;
                this.Log("Dodged: " + statDodgeAttack);
            }
            else
            {
                statDamageSuffered += totalDamage;
                this.Log("Damaged: " + totalDamage + " => Total: " + statDamageSuffered);
            }
        }
        if (hitInfo.GetInfo().Source as Mechanicus.Dungeon.Entities.NodeTechpriest == techpriest)
        {
            statDamageDealt += totalDamage;

            this.Log("Damage Dealt: " + totalDamage + " => Total: " + statDamageDealt);

            if (hitInfo.GetHitType() == DamageConstant.HIT_TYPE.HIT_CRITICAL)
            {
                statCriticalAttacks++;
                this.Log("Critical Attacks: " + statCriticalAttacks);
            }
        }
    }

    /// <summary>
    /// A kill counts when the node is the source and CheckKill accepts the target. A death counts
    /// when the node is the target.
    /// </summary>
    void OnKill(Mechanicus.Dungeon.Helpers.IHitInfo hitInfo)
    {
        Mechanicus.Dungeon.Helpers.TargetDestroyableInfo info = hitInfo.GetInfo();

        if (info.Source as Mechanicus.Dungeon.Entities.NodeTechpriest == techpriest && CheckKill(info.GetTarget()))
        {
            statEnemiesKilled++;
            this.Log("Enemy killed: " + statEnemiesKilled);
        }
        if (info.GetTarget() as Mechanicus.Dungeon.Entities.NodeTechpriest == techpriest)
        {
            statDeath++;
            this.Log("Death: " + statDeath);
        }
    }

    /// <summary>
    /// Necron targets count only on their first death: with GetRevivedTimes at 0 it is a kill, and
    /// at 1 or more it is not. Targets of other factions always count.
    /// </summary>
    bool CheckKill(Mechanicus.Dungeon.Entities.INodeDestroyable target)
    {
        if (target.GetPlayer().Faction.type == Mechanicus.Dungeon.Entities.Faction.TYPE.NECRON)
        {
            if (target.GetRevivedTimes() == 0)
                return true;
            else
                return false;
        }
        else
            return true;
    }

    /// <summary>
    /// Adds each reported move distance, so moves of 1.5 and 2 give 3.5.
    /// </summary>
    void OnMove(Mechanicus.Dungeon.Entities.INodeSkillable node, float distance)
    {
        if (node as Mechanicus.Dungeon.Entities.NodeTechpriest == techpriest)
        {
            statFoot += distance;

            this.Log ("Moving distance: " + distance + " | Total : " + statFoot);
        }
    }

    /// <summary>
    /// Sums every clamped value in the hit info, so values of 4 and 3 add 7 to statPointsRepaired.
    /// </summary>
    void OnHeal(Mechanicus.Dungeon.Entities.INodeDestroyable item, Mechanicus.Dungeon.Helpers.IHitInfo info)
    {
        if (item as Mechanicus.Dungeon.Entities.NodeTechpriest == techpriest)
        {
            int healingDone = 0;
            foreach (int value in info.GetClampedValues().Values)
                healingDone += value;

            statPointsRepaired += healingDone;

            this.Log("Repaired for: " + healingDone + " => Total: " + statPointsRepaired);
        }
    }

    #endregion

    #region Senders

    /// <summary>
    /// Counts on every call without checking which techpriest is involved, so the caller must pick
    /// the right container.
    /// </summary>
    public void AddAugmentEquipped()
    {
        statAugmentEquiped++;

        this.Log("Aumgent Equiped: " + statAugmentEquiped);
    }

    /// <summary>
    /// Subscribed by Listen; adds value only when the tracked node is the hacker.
    /// </summary>
    public void AddCognitionCollected(Mechanicus.Dungeon.Entities.INodeHacker hacker, Mechanicus.Dungeon.Entities.INodeTacticalPointCollectable target, int value)
    {
        if (hacker as Mechanicus.Dungeon.Entities.NodeTechpriest == techpriest)
        {
            statCPExtracted += value;

            this.Log("Extracted cognition point: " + value + " => Total: " + statCPExtracted);
        }
    }

    /// <summary>
    /// Counts on every call, like AddAugmentEquipped.
    /// </summary>
    public void AddDeployment()
    {
        statDeployments++;

        this.Log("Deployment increased: " + statDeployments);
    }
    #endregion

    void Log(string log)
    {
        if (techpriest != null )
        {
        }
    }
}
