/*
 * Tracks current health and two armour pools, each clamped between 0 and a maximum read from the
 * attribute collection of the IAttributable given to Init. Init adds the three stored maxima to
 * that collection, so it must run before any call that reads a maximum. SetMax writes the
 * attribute, copies the result back and re-clamps the current value. A NodeScarabs owner's health
 * maximum comes from its scarab data instead.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class EntityLife
    {
        public enum TYPE
        {
            HEALTH,
            ARMOR_ENERGETIC,
            ARMOR_PHYSICAL
        }

        /// <summary>
        /// Starting maxima. Init copies them into attributes, SetMax refreshes them from GetMax,
        /// and GetPercent and GetRawMax read them directly.
        /// </summary>
        [SerializeField] private int hpMax;

        /// <summary>
        /// Current values are read-only in the inspector, and in code they change only through Set
        /// and Add.
        /// </summary>
        [SerializeField] [DisableInPlayMode] [DisableInEditorMode]
        private int hp;

        [SerializeField] private int armorEnergeticMax;

        [SerializeField] [DisableInPlayMode] [DisableInEditorMode]
        private int armorEnergetic;

        [SerializeField] private int armorPhysicalMax;

        [SerializeField] [DisableInPlayMode] [DisableInEditorMode]
        private int armorPhysical;

        /// <summary>
        /// The owner whose attributes hold the live maxima; it is null until Init runs.
        /// </summary>
        private IAttributable attributable;

        public EntityLife()
        {
        }

        public EntityLife(int hpMax, int armorEnergeticMax, int armorPhysicalMax)
        {
            this.hpMax = hpMax;
            this.armorPhysicalMax = armorPhysicalMax;
            this.armorEnergeticMax = armorEnergeticMax;
        }

        /// <summary>
        /// Adds one max attribute per pool, each valued from the serialized maxima.
        /// </summary>
        public void Init([NotNull] IAttributable attributable)
        {
            this.attributable = attributable;
            attributable.GetAttributes().Add(new AttributeHPMax(hpMax));
            attributable.GetAttributes().Add(new AttributeArmorEnergeticMax(armorEnergeticMax));
            attributable.GetAttributes().Add(new AttributeArmorPhysicalMax(armorPhysicalMax));
        }

        /// <summary>
        /// Clamps to the range 0 to GetMax: with a max of 10, Set(HEALTH, 15) stores 10 and -3
        /// stores 0. Values outside the three types are ignored.
        /// </summary>
        public void Set(TYPE type, int value)
        {
            switch (type)
            {
                case TYPE.HEALTH:
                    hp = Mathf.Clamp(value, 0, GetMax(type));
                    break;
                case TYPE.ARMOR_ENERGETIC:
                    armorEnergetic = Mathf.Clamp(value, 0, GetMax(type));
                    break;
                case TYPE.ARMOR_PHYSICAL:
                    armorPhysical = Mathf.Clamp(value, 0, GetMax(type));
                    break;
            }
        }

        public void SetMax(TYPE type, int value)
        {
            // Raises negative values to 0 and leaves other values unchanged.
            value = Mathf.Clamp(value, 0, value);
            switch (type)
            {
                case TYPE.HEALTH:
                    attributable.GetAttributes().Get<AttributeHPMax>().SetValue(value);
                    // Cached from GetMax rather than from value, because a NodeScarabs owner's
                    // health max ignores the attribute.
                    hpMax = GetMax(type);
                    // Re-clamps the current value to the new max: hp 10 with a new max of 6
                    // becomes 6.
                    Set(type, hp);
                    break;
                case TYPE.ARMOR_ENERGETIC:
                    attributable.GetAttributes().Get<AttributeArmorEnergeticMax>().SetValue(value);
                    armorEnergeticMax = GetMax(type);
                    Set(type, armorEnergetic);
                    break;
                case TYPE.ARMOR_PHYSICAL:
                    attributable.GetAttributes().Get<AttributeArmorPhysicalMax>().SetValue(value);
                    armorPhysicalMax = GetMax(type);
                    Set(type, armorPhysical);
                    break;
            }
        }

        /// <summary>
        /// Clamped like Set: hp 8 of 10 plus 5 gives 10.
        /// </summary>
        public void Add(TYPE type, int value)
        {
            switch (type)
            {
                case TYPE.HEALTH:
                    hp = Mathf.Clamp(hp + value, 0, GetMax(type));
                    break;
                case TYPE.ARMOR_ENERGETIC:
                    armorEnergetic = Mathf.Clamp(armorEnergetic + value, 0, GetMax(type));
                    break;
                case TYPE.ARMOR_PHYSICAL:
                    armorPhysical = Mathf.Clamp(armorPhysical + value, 0, GetMax(type));
                    break;
            }
        }

        /// <summary>
        /// A negative value heals, passing through the same clamp.
        /// </summary>
        public void Decrease(TYPE type, int value)
        {
            Add(type, -value);
        }

        public int Get(TYPE type)
        {
            switch (type)
            {
                case TYPE.HEALTH:
                    return hp;
                case TYPE.ARMOR_ENERGETIC:
                    return armorEnergetic;
                case TYPE.ARMOR_PHYSICAL:
                    return armorPhysical;
            }
            return 0;
        }

        /// <summary>
        /// Divides by the serialized max, not GetMax: hp 5 over hpMax 20 gives 25. A zero max gives
        /// float NaN or infinity instead of an exception.
        /// </summary>
        public float GetPercent(TYPE type)
        {
            switch (type)
            {
                case TYPE.HEALTH:
                    return (float) hp / hpMax * 100;
                case TYPE.ARMOR_ENERGETIC:
                    return (float) armorEnergetic / armorEnergeticMax * 100;
                case TYPE.ARMOR_PHYSICAL:
                    return (float) armorPhysical / armorPhysicalMax * 100f;
            }
            return 0f;
        }

        public int GetMax(TYPE type)
        {
            switch (type)
            {
                case TYPE.HEALTH:
                    // A scarab owner's health max is four times its scarabHealth, for example 12
                    // for a scarabHealth of 3.
                    NodeScarabs scarabs = attributable as NodeScarabs;
                    if (scarabs != null)
                        return 4 * scarabs.data.entity.baseData.scarabHealth;

                    // Attribute values are truncated to int.
                    return (int) attributable.GetAttributes().GetValue<AttributeHPMax>();
                case TYPE.ARMOR_ENERGETIC:
                    return (int) attributable.GetAttributes().GetValue<AttributeArmorEnergeticMax>();
                case TYPE.ARMOR_PHYSICAL:
                    return (int) attributable.GetAttributes().GetValue<AttributeArmorPhysicalMax>();
            }
            return 0;
        }

        /// <summary>
        /// Returns the serialized maxima, which can lag behind GetMax until SetMax copies the value
        /// back.
        /// </summary>
        public int GetRawMax(TYPE type)
        {
            switch (type)
            {
                case TYPE.HEALTH:
                    return hpMax;
                case TYPE.ARMOR_ENERGETIC:
                    return armorEnergeticMax;
                case TYPE.ARMOR_PHYSICAL:
                    return armorPhysicalMax;
            }
            return 0;
        }
    }
}
