/*
 * Asset type, created from the Entities/Generator/Base menu, that reports GENERATOR and says it is
 * not a troop. OnCreated wraps each serialized Skill in a SkillInstance, and GetSkills yields
 * those wrappers.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    [CreateAssetMenu(menuName = "Entities/Generator/Base")]
    public class GeneratorDataBase : EntityDataBase
    {
        [SerializeField] private List<Skill> skills = new List<Skill>();
        /// <summary>
        /// Filled in OnCreated with one wrapper per serialized Skill, in the same order.
        /// </summary>
        private List<ISkill> skillInstances = new List<ISkill>();

        protected override void OnCreated()
        {
            base.OnCreated();
            for (int i = 0; i < skills.Count; i++)
            {
                ISkill skill = new SkillInstance(skills[i]);
                skillInstances.Add(skill);
            }
        }

        public override TYPE GetEntityType()
        {
            return TYPE.GENERATOR;
        }

        public override bool IsTroop()
        {
            return false;
        }

        /// <summary>
        /// Yields the wrappers one by one, so callers never get the list itself. The sequence is
        /// empty until OnCreated has run.
        /// </summary>
        public IEnumerable<ISkill> GetSkills()
        {
            foreach (ISkill skill in skillInstances)
            {
                yield return skill;
            }
        }
    }
}
