/*
 * Marks the units the flesh protocols skill would affect for as long as its prepare phase is
 * active. Activation clears the user's own selection and hover-highlights every active, alive
 * Kataphron or Servitor. Deactivation clears the user's selection again and un-hovers the units
 * that the same search finds at that moment.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillFleshProtocolsPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillFleshProtocolsPrepare() { }

        public TaskSkillFleshProtocolsPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override void Activate()
        {
            base.Activate();

            ShowUI();
        }

        public override void Deactivate()
        {
            base.Deactivate();

            HideUI();
        }

        private void ShowUI()
        {
            // The user's own highlight is removed before any unit is marked.
            AppendStep(new StepHUDINodeUnSelect(item));
            foreach (INodeControllable c in SearchINodeControllableFactory.GetAllActiveAlive())
            {
                EntityDataBase.TYPE e = c.GetEntity().GetEntityType();

                // Only these two entity types are marked, the same filter the flesh protocols
                // execute task uses.
                if (e == EntityDataBase.TYPE.KATAPHRON || e == EntityDataBase.TYPE.SERVITOR)
                {
                    AppendStep(new StepHUDINodeHover(c));
                }
            }
        }

        private void HideUI()
        {
            // Deactivation leaves the user unselected rather than selecting it again.
            AppendStep(new StepHUDINodeUnSelect(item));
            // The units are searched again here rather than kept from ShowUI, so the un-hover set
            // is whatever the search returns now.
            foreach (INodeControllable c in SearchINodeControllableFactory.GetAllActiveAlive())
            {
                EntityDataBase.TYPE e = c.GetEntity().GetEntityType();

                if (e == EntityDataBase.TYPE.KATAPHRON || e == EntityDataBase.TYPE.SERVITOR)
                {
                    AppendStep(new StepHUDINodeUnHover(c));
                }
            }
        }
    }
}
