/*
 * Attribute container that also keeps its own list of modifier attributes and links each one to
 * stored attributes of exactly the same runtime type. Attributes added later, and defaults made by
 * Get, receive the matching modifiers already held. This means attributes and modifiers can be
 * added in either order and still end up linked. Modifiers are cloned on entry and are removed
 * from both the container list and every stored attribute.
 */
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Attributes
{
    /// <summary>
    /// Attribute container with modifiers.
    /// Handle modifiers into the attribute.
    /// </summary>
    public class AttributeModifierContainer : AttributeContainer
    {
        [UnityEngine.SerializeField]
        private List<Attribute> modifiers;

        public AttributeModifierContainer()
        {
            modifiers = new List<Attribute>();
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor, so both constructors
        /// leave autoAddNewAttributes false unless true is passed.
        /// </summary>
        public AttributeModifierContainer(bool autoAddNewAttributes = false) : base(autoAddNewAttributes)
        {
            modifiers = new List<Attribute>();
        }

        /// <summary>
        /// Add an attribute.
        /// The default array of modifiers are applied to this added attribute.
        /// </summary>
        /// <param name="attribute"></param>
        public override void Add(Attribute attribute)
        {
            // The base stores a clone, so the modifiers go onto the stored copy, not
            // onto the caller's instance.
            base.Add(attribute);

            // Finds the stored clone by type, because base.Add may have replaced an earlier entry
            // of that type.
            foreach (var stored in attributes)
            {
                if (stored.GetType() != attribute.GetType()) continue;
                SetModifiersToAttribute(stored);
            }
        }

        private void SetModifiersToAttribute(Attribute attribute)
        {
            if (modifiers == null) return;

            foreach (var modifier in modifiers)
            {
                if (modifier.GetType() != attribute.GetType()) continue;
                attribute.AddModifier(modifier);
            }
        }

        /// <summary>
        /// Check if a specific attribute is contained by the dataware.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T HasModifier<T>() where T : Attribute
        {
            foreach (var modifier in modifiers)
            {
                if (!(modifier is T)) continue;
                return modifier as T;
            }

            return null;
        }

        /// <summary>
        /// Defaults returned by Get carry matching modifiers even when they are not added to the
        /// container.
        /// </summary>
        protected override T CreateDefault<T>()
        {
            var attribute = base.CreateDefault<T>();
            SetModifiersToAttribute(attribute);
            return attribute;
        }

        public void AddModifiers(IEnumerable<Attribute> inputs)
        {
            foreach (var input in inputs)
            {
                AddModifier(input);
            }
        }
        public void AddModifier(Attribute input)
        {
            // Copy the input.
            input = (Attribute)input.Clone();

            // The clone, not the caller's instance, is the object stored here and attached to
            // attributes.
            modifiers.Add(input);

            foreach(var attribute in attributes) 
            {
                // Only with the same type.
                if (input.GetType() != attribute.GetType()) continue;

                attribute.AddModifier(input);
            }
        }

        /// <summary>
        /// For each held modifier, removes entries in its own modifier list that share a GUID with
        /// another entry, keeping the last of each group. For example, A, B(g), C(g) keeps A and C.
        /// </summary>
        public void CleanAll()
        {
            foreach (var attribute in modifiers)
            {
                // The count and the list are re-read on each pass because RemoveModifier replaces
                // the list; i advances only when nothing was removed.
                for (int i = 0; i < attribute.GetModifiers().Count;)
                {
                    var o = attribute.GetModifiers()[i];

                    var shouldRemove = false;
                    
                    foreach (var modifier in attribute.GetModifiers())
                    {
                        if(modifier == o) continue;
                        if (modifier.GetGuid() == o.GetGuid())
                        {
                            shouldRemove = true;
                            break;
                        }
                    }

                    if (shouldRemove)
                    {
                        attribute.RemoveModifier(o);
                        continue;
                    }
                    
                    i++;
                }
            }
        }
        
        public void RemoveModifiers(IEnumerable<Attribute> inputs)
        {
            foreach (var input in inputs)
            {
                RemoveModifier(input);
            }
        }

        /// <summary>
        /// Removal uses List.Remove equality, on the container list and on every stored attribute
        /// regardless of its type.
        /// </summary>
        private void RemoveModifier(Attribute input)
        {
            modifiers.Remove(input);

            foreach(var attribute in attributes) 
            {
                attribute.RemoveModifier(input);
            }
        }

        /// <summary>
        /// Matches the exact type only, unlike HasModifier, which also accepts subclasses.
        /// </summary>
        public IEnumerable<Attribute> GetModifiers<T>() where T : Attribute
        {
            foreach (var attribute in modifiers)
            {
                if (attribute.GetType() != typeof(T)) continue;
                yield return attribute;
            }
        }

        /// <summary>
        /// Get all modifiers in inversed order.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Attribute> GetAllModifiers()
        {
            // Yields the newest modifier first.
            if (modifiers == null) yield break;

            for (int i = modifiers.Count-1; i >= 0; i--)
            {
                yield return modifiers[i];
            }
        }
    }
}
