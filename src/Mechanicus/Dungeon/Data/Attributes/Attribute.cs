/*
 * Numeric attribute whose effective value is its stored base value, run through a priority-sorted
 * list of modifier attributes and then clamped. Each modifier is itself an Attribute, so GetValue
 * computes its contribution recursively, and its TYPE decides how it combines with the running
 * total. A modifier takes part only when its constraints match the constraints the caller passes
 * in. Setters return this so calls can be chained, and AddModifier and RemoveModifier keep the
 * list sorted so that GetValue can apply it in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Attributes
{
    /// <summary>
    /// Generic attribute.
    /// It can calculate some modifiers.
    /// Each attribute has a guid value and is usable in a dataware.
    /// Extend from it to create a specific attribute.
    /// </summary>
    public class Attribute : UniqueObject
    {
        [SerializeField]
        protected float value;

        [SerializeField]
        protected TYPE type;

        [SerializeField]
        protected PRIORITY priority;

        /// <summary>
        /// Kept sorted by PRIORITY, lowest first, and read through Modifiers, which creates the
        /// list if deserialization left it null.
        /// </summary>
        [SerializeField]
        protected List<Attribute> modifiers;

        /// <summary>
        /// A null bound means no limit on that side. Clamp applies both bounds whenever a value is
        /// read, and also when SetClamp or ApplyModifiers stores a value.
        /// </summary>
        [SerializeField]
        [HideInInspector]
        protected float? clampMin;

        [SerializeField]
        [HideInInspector]
        protected float? clampMax;

        /// <summary>
        /// Each of these must be matched by the caller's constraints before this attribute acts as
        /// a modifier; see IsAvailable.
        /// </summary>
        [SerializeField]
        protected List<IAttributeConstraint> constraints = new List<IAttributeConstraint>();

        public Attribute(){}

        /// <summary>
        /// Chains to the parameterless constructor and then stores the value unclamped, since no
        /// bounds exist yet.
        /// </summary>
        protected Attribute(float value) : this()
        {
            SetValue(value);
        }

        private List<Attribute> Modifiers
        {
            get
            {
                if(modifiers == null) modifiers = new List<Attribute>();
                return modifiers;
            }
            set => modifiers = value;
        }

        /// <summary>
        /// Create a default version of an attribute.
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="value"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T CreateDefault<T>(Guid guid, float value = 0) where T : Attribute, new()
        {
            // The default type is ADD, so when this attribute is used as a modifier it adds its
            // value to the total.
            var attribute = new T().SetValue(value).SetType(TYPE.ADD) as T;
            attribute.SetGuid(guid);
            return attribute;
        }

        /// <summary>
        /// Clone this attribute.
        /// Used for copying dataware.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            var c = (Attribute) base.Clone();
            c.value = value;
            c.type = type;
            c.priority = priority;

            // Each modifier is cloned, so the copy's modifiers can change without touching the
            // original. The constraints list is assigned by reference, so the copy and the
            // original share it.
            foreach(var modifier in Modifiers) 
                c.Modifiers.Add((Attribute) modifier.Clone());
            c.clampMin = clampMin;
            c.clampMax = clampMax;
            c.constraints = constraints;
            return c;
        }

        public Attribute SetValue(float value)
        {
            this.value = value;
            return this;
        }

        public Attribute SetPriority(PRIORITY priority)
        {
            this.priority = priority;
            return this;
        }

        public Attribute SetType(TYPE type)
        {
            this.type = type;
            // A percentage modifier is limited to 0..100 when read. The stored value is not
            // clamped here, only later by GetValue or GetRawValue.
            if (type == TYPE.ADD_PERCENT)
            {
                clampMin = 0;
                clampMax = 100;
            }
            return this;
        }

        public Attribute AddConstraints(params IAttributeConstraint[] constraints)
        {
            foreach (var constraint in constraints)
            {
                this.constraints.Add(constraint);
            }
            return this;
        }

        public Attribute AddModifier(Attribute modifier)
        {
            Modifiers.Add(modifier);
            // OrderBy is stable and sorts enums by their numeric values. LOWEST modifiers are
            // therefore applied first, equal priorities keep insertion order, and a later SET
            // replaces everything computed before it.
            Modifiers = Modifiers.OrderBy(t => t.priority).ToList();
            return this;
        }

        public Attribute RemoveModifier(Attribute modifier)
        {
            Modifiers.Remove(modifier);
            Modifiers = Modifiers.OrderBy(t => t.priority).ToList();
            return this;
        }

        public Attribute SetClamp(float? min, float? max = null)
        {
            // Setting new bounds clamps the stored value at once, unlike SetType.
            clampMin = min;
            clampMax = max;
            
            // Clamp
            value = Clamp(value);
            
            return this;
        }
        
        /// <summary>
        /// Example: value 10 with ADD 5 at LOW and ADD_PERCENT 50 at HIGH gives (10 + 5) * 1.5 =
        /// 22.5, which is then clamped to this attribute's bounds. Modifiers whose constraints are
        /// not met are skipped.
        /// </summary>
        public float GetValue(IEnumerable<IAttributeConstraint> inputConstraints = null)
        {
            var r = value;

            r = CalculateModifiers(r, Modifiers, inputConstraints);

            r = Clamp(r);

            return r;
        }
        
        /// <summary>
        /// Ignores all modifiers; only the bounds apply.
        /// </summary>
        public float GetRawValue()
        {
            var r = value;

            r = Clamp(r);

            return r;
        }

        private float CalculateModifiers(float data, IEnumerable<Attribute> modifiers,
            IEnumerable<IAttributeConstraint> inputConstraints = null)
        {
            if (modifiers == null) return data;
            foreach (var modifier in modifiers)
            {
                if (!modifier.IsAvailable(inputConstraints)) continue;

                var m = modifier.GetValue(inputConstraints);

                // DIVIDE by zero follows float rules and yields infinity or NaN instead of
                // throwing.
                switch (modifier.type)
                {
                    case TYPE.ADD:
                        data += m;
                        break;
                    case TYPE.SUBSTRACT:
                        data -= m;
                        break;
                    case TYPE.MULTIPLY:
                        data *= m;
                        break;
                    case TYPE.DIVIDE:
                        data /= m;
                        break;
                    case TYPE.SET:
                        data = m;
                        break;
                    case TYPE.ADD_PERCENT:
                        // m is a percentage, so m = 50 turns 20 into 20 * 1.5 = 30.
                        data *= 1 + m / 100;
                        break;
                }
            }

            return data;
        }

        private float Clamp(float data)
        {
            if(clampMin != null && data < clampMin)
                data = (float) clampMin;
            if(clampMax != null && data > clampMax)
                data = (float) clampMax;
            return data;
        }

        /// <summary>
        /// An attribute with no constraints of its own is always available. Otherwise input
        /// constraints must be given, and every one of its constraints must share at least one
        /// available type with some input constraint.
        /// </summary>
        private bool IsAvailable(IEnumerable<IAttributeConstraint> inputConstraints = null)
        {
            foreach (var constraint in constraints)
            {
                if (inputConstraints == null) return false;

                var isOneAvailable = false;

                foreach (var availableType in constraint.GetAvailableTypes())
                {
                    foreach (var inputConstraint in inputConstraints)
                    {
                        if (!inputConstraint.GetAvailableTypes().Contains(availableType)) continue;
                        isOneAvailable = true;
                        break;
                    }

                    if(isOneAvailable) break;
                }

                if (!isOneAvailable) return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike GetValue, this writes the result into the stored value, so the inputs are baked
        /// in permanently. The attribute's own modifier list is not used here.
        /// </summary>
        public Attribute ApplyModifiers(IEnumerable<Attribute> inputs, IEnumerable<IAttributeConstraint> inputConstraints = null)
        {
            if (inputs == null) return this;
            
            value = CalculateModifiers(value, inputs, inputConstraints);
            value = Clamp(value);
            
            return this;
        }

        public List<Attribute> GetModifiers()
        {
            return Modifiers;
        }
        
        /// <summary>
        /// Only ADD modifiers change. Each one's computed value (its own modifiers and clamp
        /// included) minus v becomes its new base value; for example, 5 with v = 2 gives 3.
        /// </summary>
        public void SubstractInModifiers(float v)
        {
            for (int i = 0; i < Modifiers.Count; i++)
            {
                if(Modifiers[i].type != TYPE.ADD) continue;

                var value = Modifiers[i].GetValue();
                Modifiers[i].SetValue(value - v);
            }
        }

        public enum TYPE
        {
            SET,
            ADD_PERCENT,
            ADD,
            SUBSTRACT,
            MULTIPLY,
            DIVIDE
        }
        /// <summary>
        /// Sort key for modifiers: lower members are applied earlier.
        /// </summary>
        public enum PRIORITY
        {
            LOWEST,
            LOW,
            MEDIUM,
            HIGH,
            HIGHEST
        }

        public override string ToString() => base.ToString() + " " + GetGuid();
    }
}
