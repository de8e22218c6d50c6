/*
 * Clears the markers of a Szaregon kill objective. For each remaining destroyable it hides the
 * node's HUD text info and, if a highlight VFX is stored on the node, destroys that VFX's
 * GameObject.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleObjectiveKillSzaregonDeactive : ActionItem<ObjectiveKillSzaregon>
    {
        public ActionBattleObjectiveKillSzaregonDeactive(ObjectiveKillSzaregon objective) : base(objective)
        {
            //Nothing
        }

        public override void ManageGameEffects()
        {
            //Nothing
        }

        public override void ManageSteps()
        {
            foreach (INodeDestroyable nodeDestroyable in item.GetRemainingDestroyables())
            {
                StepHUDINodeTextInfoHide stepHud = new StepHUDINodeTextInfoHide(nodeDestroyable);

                AppendStep(stepHud);

                // This is null when no highlight was stored for the node, in which case only the
                // HUD text is hidden.
                if (nodeDestroyable.Get().vfxDestroyObjective != null)
                {
                    StepGameObjectDestroy stepGameObjectDestroy = new StepGameObjectDestroy(nodeDestroyable.Get().vfxDestroyObjective.gameObject);
                    AppendStep(stepGameObjectDestroy);
                }
            }
        }
    }
}
