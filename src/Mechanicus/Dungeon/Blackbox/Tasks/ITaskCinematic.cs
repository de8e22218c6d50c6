/*
 * A task given a cinematic together with a cinematic step.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskCinematic : ITask
    {
        void SetCinematic(Cinematic cinematic, CinematicStep step);
    }
}
