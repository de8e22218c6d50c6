/*
 * Plays the steps of one cinematic that match a trigger, one at a time. It asks
 * SearchCinematicConstraints for a matching step, resets and binds that step's task, and waits for
 * the task. It then asks again, stopping once no step is returned.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Blackbox.GameEffects;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;

    public class TaskCinematicCheck : TaskItem<Cinematic>
    {
        private Cinematic.TRIGGERS trigger;

        public TaskCinematicCheck(Cinematic cinematic, Cinematic.TRIGGERS trigger) : base(cinematic)
        {
            this.trigger = trigger;
        }

        override public IEnumerator Execute()
        {
            CinematicStep step = SearchCinematicConstraints.HasCinematic(this.item, this.trigger);

            while (step != null)
            {
                // The step's task is reset and then bound, so it starts over each time it runs and
                // has the cinematic and step that Done needs.
                step.task.Reset();
                step.task.SetCinematic(this.item, step);
                yield return this.Execute(step.task);

                step = SearchCinematicConstraints.HasCinematic(this.item, this.trigger);
            }

            yield break;
        }
    }
}
