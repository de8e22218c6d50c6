/*
 * Holds the pillar's runtime and saved state: its name term, attribute, equipment, skill and buff
 * containers, life, noosphere flags and linked interactive nodes. Setup builds the state from a
 * NeftuskPillar definition. Init binds it to the owning NodeNeftuskPillar and initializes
 * equipments, skills and life. Inject is the load-time counterpart: it copies references that are
 * not saved from the old instance to the new one and reloads equipments and skills through Load.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeNeftuskPillarData : ISavedInjectable
    {
        /// <summary>
        /// Back-reference to the owner. Setup does not assign it; Init sets it and Inject copies it
        /// from the old instance.
        /// </summary>
        private NodeNeftuskPillar node;
        public AttributeModifierContainer attributes;

        private string name;

        [HideInInspector] public bool isAwake;
        public EntityLife life;

        public EquipmentContainer equipments;
        public SkillContainer skills;
        public BuffContainer buffs;

        #region --- Noosphere ---

        public bool inMainNoosphereRange;
        public bool inWeakNoosphereRange;

        public bool hasBeenInMainNoosphere;
        public bool hasBeenInWeakNoosphere;

        #endregion

        #region --- Interactive Nodes ---

        /// <summary>
        /// Marked NonSerialized, so it is not saved; Inject restores it from the previous instance
        /// instead.
        /// </summary>
        [Sirenix.OdinInspector.ShowInInspector, NonSerialized] 
        public List<INodeInteractive> nodeInterractives;

        #endregion

        #region --- Building ---

        public void Setup(NeftuskPillar entity)
        {
            // The definition's own Setup runs before its name, skills and life are read.
            entity.Setup();

            this.attributes = new AttributeModifierContainer();

            this.name = entity.GetName();

            this.equipments = new EquipmentContainer();
            this.skills = new SkillContainer();
            this.skills.Add(entity.baseData.GetSkills());

            this.life = entity.baseData.life;

            this.nodeInterractives = entity.nodeInterractives;
        }
        #endregion

        public void Init(NodeNeftuskPillar node)
        {
            this.node = node;
            // Buffs are created fresh in Init rather than in Setup, so each Init starts with an
            // empty container.
            this.buffs = new BuffContainer();

            this.attributes.CacheData();

            List<IEquipment> equipments = this.equipments.Gets();
            for (int i = 0; i < equipments.Count; i++)
            {
                equipments[i].Initialize(node);
            }

            IEnumerable<ISkill> skills = this.skills.GetAllSkills();
            foreach (ISkill skill in skills)
            {
                skill.Initialize(skill.GetEquipment(), node);
            }

            this.life.Init(node);
        }

        /// <summary>
        /// When called the way NodeNeftuskPillar's ISaveable.Inject calls it, this is the same
        /// object as newObj. The loops below therefore act on the loaded containers and on the node
        /// reference copied just above. If either argument is not NodeNeftuskPillarData, the method
        /// returns without changing anything.
        /// </summary>
        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            if (!(oldObj is NodeNeftuskPillarData oldData))
            {
                return;
            }

            if (!(newObj is NodeNeftuskPillarData data))
            {
                return;
            }

            data.node = oldData.node;

            // Building
            data.name = oldData.name;
            data.nodeInterractives = oldData.nodeInterractives;

            // Loaded equipments and skills get Load rather than Initialize, and life is rebound to
            // the node as in Init.
            List<IEquipment> equipments = this.equipments.Gets();
            for (int i = 0; i < equipments.Count; i++)
            {
                equipments[i].Load(this.node);
            }

            IEnumerable<ISkill> skills = this.skills.GetAllSkills();
            foreach (ISkill skill in skills)
            {
                skill.Load(skill.GetEquipment(), this.node);
            }

            this.life.Init(this.node);
        }

        public string GetName()
        {
            // name holds a localization term for I2 LocalizationManager and is translated on every
            // call, so the current language is used.
            return LocalizationManager.GetTranslation(this.name);
        }
    }
}
