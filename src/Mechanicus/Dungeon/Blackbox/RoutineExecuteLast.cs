/*
 * Runs the newest entry in a BlackboxRoutine's routines list and yields the result once. The first
 * MoveNext calls routine.Execute on that entry and exposes the returned object as Current. The
 * next MoveNext ends the sequence.
 */
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox
{
    public class RoutineExecuteLast : IEnumerator
    {
        private object current;
        private BlackboxRoutine routine;

        public RoutineExecuteLast(BlackboxRoutine routine)
        {
            this.routine = routine;
        }

        bool IEnumerator.MoveNext()
        {
            // A non-null current means the single result was already yielded, so this call clears
            // it and ends iteration. A later MoveNext then starts over with a fresh Execute.
            if (current != null)
            {
                ((IEnumerator) this).Reset();
                return false;
            }

            if (routine.routines.Count == 0)
            {
                current = null;
                ((IEnumerator) this).Reset();
                return false;
            }

            // Only the last entry runs; with three routines, the entry at index 2 is picked. An
            // empty list or a null result ends iteration at once.
            var execute = routine.Execute(routine.routines[routine.routines.Count - 1]);
            if (execute == null)
            {
                current = null;
                ((IEnumerator) this).Reset();
                return false;
            }

            current = execute;
            return true;
        }

        void IEnumerator.Reset()
        {
            current = null;
        }

        object IEnumerator.Current => current;
    }
}
