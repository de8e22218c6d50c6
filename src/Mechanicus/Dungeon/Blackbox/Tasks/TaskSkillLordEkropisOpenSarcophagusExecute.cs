/*
 * Lets the Ekropis lord open a random subset of its listed sarcophagi. It locates the lord by
 * search and shuffles the lord's list in place. It keeps up to nbSarcophagusToOpen entries that
 * are non-null and pass the interactive constraints. It then plays a HUD label, animation and buff
 * VFX on the caster and runs a nested task that executes the chosen interactives. A missing lord,
 * an empty list or an empty selection ends the task without feedback.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordEkropisOpenSarcophagusExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillLordEkropisOpenSarcophagusExecute()
            : base()
        {
        }

        public TaskSkillLordEkropisOpenSarcophagusExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
            : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // The lord comes from a global search rather than from item, while the label,
            // animation and VFX below play on item.
            NodeNecronLordEkropis ekropis = SearchINodeDestroyableFactory.GetNodeLordEkropis();
            if (ekropis == null)
                yield break;

            if (ekropis.data.sarcophagusToOpen == null || ekropis.data.sarcophagusToOpen.Count == 0)
                yield break;

            // Shuffling reorders the lord's own list, and the random order decides which valid
            // sarcophagi are picked.
            ekropis.data.sarcophagusToOpen.Shuffle();
            List<INodeInteractive> sarcophagusToOpen = new List<INodeInteractive>();
            for (int i = 0; i < ekropis.data.sarcophagusToOpen.Count; i++)
            {
                if (ekropis.data.sarcophagusToOpen[i] == null)
                    continue;

                if (!SearchINodeInteractiveConstraints.CanExecute(ekropis.data.sarcophagusToOpen[i]))
                    continue;

                sarcophagusToOpen.Add(ekropis.data.sarcophagusToOpen[i]);
                // The check runs after each add. With five valid entries and a cap of 2, only the
                // first two after shuffling open. A cap of zero or less still takes one.
                if (sarcophagusToOpen.Count >= ekropis.data.nbSarcophagusToOpen)
                    break;
            }

            // If every entry was null or failed the constraints, nothing is shown.
            if (sarcophagusToOpen.Count == 0)
                yield break;

            AppendStep(new StepHUDINodeTextInfoShow(item, 1.5f)
                           .SetLine1(ScriptLocalization.HUD.EndlessLegions, Color.white));

            AppendStep(new StepINodeAnimateStateFactory(item, Config.NodeConfig.TRIGGER.Special_Ability, true));

            AppendStep(new StepWait(1f));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));

            TaskINodeInteractiveExecuteCustoms task = new TaskINodeInteractiveExecuteCustoms(sarcophagusToOpen);
            // The interactive task runs nested inside this coroutine, after the queued feedback
            // steps.
            yield return Execute(task);
        }
    }
}
