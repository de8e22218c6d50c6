using System.Collections.Generic;
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Canticles
{
    /// <summary>
    /// One prayer at one level: its terms and icon, the player buffs it gives each faction, the
    /// checks a unit must pass to be affected, the objective that unlocks it and the task it runs
    /// once active.
    /// </summary>
    [CreateAssetMenu(menuName = "Canticle")]
    public class Canticle : SerializedScriptableObject
    {
        public CANTICLE type;
        public CANTICLE_LEVEL level = CANTICLE_LEVEL.LVL_1;
        public string canticleName;
        public string canticleFluff;
        /// <summary>
        /// A secret prayer shows as unknown in the shop until it is owned.
        /// </summary>
        public bool canticleSecret;
        public Sprite icon;
        /// <summary>
        /// Hidden prayers still take effect; they get no active icon in battle.
        /// </summary>
        public bool ShowInUI = true;

        [SerializeField]
        private List<ILocalizable> descriptions;

        [SerializeField]
        private Dictionary<Faction.TYPE, List<BuffPlayer>> buffs;

        /// <summary>
        /// A unit is affected only when it passes every constraint; with none, every unit is.
        /// </summary>
        public List<TargetSearchConstraint> targetConstraints;

        /// <summary>
        /// Without an objective the prayer is never unlocked by the campaign statistics.
        /// </summary>
        public CanticleUnlockObjective unlockObjective;

        /// <summary>
        /// Shared instance, reset and bound to the prayer before each use; may be null.
        /// </summary>
        public TaskCanticleExecute OnExecute;

        public IEnumerable<BuffPlayer> GetBuffs(Faction.TYPE faction)
        {
            if (buffs != null && buffs.TryGetValue(faction, out List<BuffPlayer> factionBuffs) && factionBuffs != null)
            {
                foreach (BuffPlayer buff in factionBuffs)
                {
                    yield return buff;
                }
            }
        }

        public bool IsValid(INode node)
        {
            return targetConstraints == null || targetConstraints.TrueForAll(c => c.IsValid(node));
        }

        public IEnumerable<ILocalizable> GetDescription()
        {
            if (descriptions != null)
            {
                foreach (ILocalizable description in descriptions)
                {
                    // Each line is bound to its prayer before any text is requested.
                    description.Initialize(this);
                    yield return description;
                }
            }
        }

        public bool IsUnlocked(StatsContainer stats)
        {
            return unlockObjective != null && unlockObjective.Unlocked(stats);
        }
    }
}
