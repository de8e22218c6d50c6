using System;
using System.Collections.Generic;
using ZenveVik.I2Localization;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    /// <summary>
    /// Defines the generic behaviour of a buff.
    /// </summary>
    [Serializable]
    public abstract class Buff : UniqueObject, IBuff
    {
        /// <summary>
        /// Define when we remove one minus to the number of turn when the target is buffed.
        /// </summary>
        public enum DECREASE_BEHAVIOUR {
            END_TURN,
            FULL_TURN,
            ALL_TURN,
            BASE_ATTACK,
            BEGIN_TURN,
            TIMELINE_TURN
        }

        [SerializeField]
        [RequiredAttribute]
        protected List<IBuffConstraint> constraints;

        [UnityEngine.SerializeField]
        [RequiredAttribute]
        protected List<Attributes.Attribute> modifiers;

        // How many turn the buff lasts.
        public int nbTurn;

        // When does the buff decrease.
        public DECREASE_BEHAVIOUR decreaseBehaviour;
     
        // FOR THE KURSED4 BUFF
        public int nbUse;

        // FOR THE KURSED BUFF LOL
        public bool hasAddPercent;
        /// <summary>
        /// Only used when hasAddPercent is set.
        /// </summary>
        public int percentAdd;

        // The number of instance the buff buffed into the node.
        // Used to remove buff when need.
        // This is the index in the list.
        [ReadOnly]
        public int instanceNumber;

        // Do you want this buff has a description and name ?
        public bool hasDescription;

        [I2LocTermsPopup]
        [ShowIf("hasDescription", true)]
        public string buffName;

        [ShowIf("hasDescription", true)]
        public ILocalizable buffDescription;

        [ShowIf("hasDescription", true)]
        public BuffIconData buffIconData;

        protected Buff()
        {
            modifiers = new List<Attributes.Attribute>();
            constraints = new List<IBuffConstraint>();
        }

        /// <summary>
        /// Shown in the inspector so separate instances of the same buff can be told apart.
        /// </summary>
        [ShowInInspector]
        public int HashCode => GetHashCode();

        #region Clone
        /// <summary>
        /// Constraints and modifiers are cloned element by element, so copies do not share modifier
        /// state.
        /// </summary>
        public override object Clone()
        {
            var o = (Buff)base.Clone();
            
            o.constraints = new List<IBuffConstraint>();
            foreach (var constraint in constraints)
            {
                o.constraints.Add((IBuffConstraint) constraint.Clone());
            }

            o.modifiers = new List<Attributes.Attribute>();
            foreach (var modifier in modifiers)
            {
                o.modifiers.Add((Attributes.Attribute) modifier.Clone());
            }
            
            o.nbTurn = nbTurn;
            o.decreaseBehaviour = decreaseBehaviour;
            o.nbUse = nbUse;
            o.hasAddPercent = hasAddPercent;
            o.percentAdd = percentAdd;
            o.instanceNumber = instanceNumber;
            o.hasDescription = hasDescription;
            o.buffName = buffName;
            // The description and icon are shared with the source buff, and the description is
            // re-initialized against the clone, so the last clone made owns it.
            o.buffDescription = buffDescription;
            o.buffIconData = buffIconData;

            if (o.buffDescription != null)
            {
                o.buffDescription.Initialize(o);
            }

            return o;
        }
        #endregion

        #region CanTarget
        /// <summary>
        /// Every non-null constraint must accept the node; a null or empty list allows any target.
        /// </summary>
        public bool CanTarget(INodeBuffable nodeBuffable)
        {
            if (constraints == null) return true;

            foreach (var constraint in constraints)
            {
                if (constraint == null) continue;
                
                if (!constraint.CanTarget(nodeBuffable)) return false;
            }

            return true;
        }
        #endregion

        #region Attributes / Skills
        
        /// <summary>
        /// Get values modified by datas provided.
        /// </summary>
        public virtual IEnumerable<Attributes.Attribute> GetModifiers()
        {
            foreach (var attribute in modifiers)
            {
                yield return attribute;
            }
        }

        /// <summary>
        /// The list is stored without cloning or sorting, so the caller's instance is kept as is.
        /// </summary>
        public void AddModifier(Attributes.Attribute attribute)
        {
            modifiers.Add(attribute);
        }

        #endregion



        #region Helpers

        public bool ShowInUi() => hasDescription;

        public string GetName()
        {
            // An empty argument array means terms with placeholders are translated without values.
            return I2LocalizationManager.TranslateAndFormat(buffName, new object[0]);
        }

        public string GetDescription()
        {
            if (buffDescription == null) return String.Empty;
            return buffDescription.Translate();
        }

        public Sprite GetIcon()
        {
            if (buffIconData != null)
                return buffIconData.icon;
            return null;
        }

        Buff IBuff.GetBuff() => this;
        #endregion
    }
}
