/*
 * Base for tasks that run as one step of a cinematic. A caller binds the cinematic and step
 * through the ITaskCinematic interface, and subclasses call Done to report that the step has
 * finished, which adds an action.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Blackbox.Actions;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using UnityEngine;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Timelines;
    using Mechanicus.Dungeon.Blackbox.GameEffects;
    using Sirenix.OdinInspector;

    public abstract class TaskCinematic: Task, ITaskCinematic
    {
        protected Cinematic cinematic;
        protected CinematicStep step;

        protected TaskCinematic()
        {
        }

        override public IEnumerator Execute()
        {
            yield break;
        }

        /// <summary>
        /// Until SetCinematic has run, both fields are null, and the action added here would carry
        /// nulls.
        /// </summary>
        protected void Done()
        {
            this.AddAction(new ActionCinematicStepDone(this.cinematic, this.step));
        }
        void ITaskCinematic.SetCinematic(Cinematic cinematic, CinematicStep step)
        {
            this.cinematic = cinematic;
            this.step = step;
        }
    }
}
