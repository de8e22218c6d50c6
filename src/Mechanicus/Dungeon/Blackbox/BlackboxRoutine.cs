/*
 * Runs nested IEnumerator routines synchronously inside Unity frames rather than as Unity
 * coroutines. Routines are kept in a stack list. StartRoutine pushes one and Update resumes the
 * stack each frame; both drive the shared RoutineExecuteLast object through Loop, which steps an
 * enumerator and, recursively, any enumerator it yields. Execute performs one step of one routine
 * and signals through its return value whether stepping continues. A 200-slot ring buffer holds
 * trace text for Debug.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox
{
    public class BlackboxRoutine
    {
        /// <summary>
        /// Stack of routines: the last element is the innermost one, pushed by Add and popped by
        /// RemoveLast.
        /// </summary>
        public List<IEnumerator> routines;
        /// <summary>
        /// Set to true by Execute when a CustomYieldInstruction is still waiting.
        /// </summary>
        public bool waitFrame;

        /// <summary>
        /// Highest per-frame iteration count seen; starts at 1000 and only grows. iterationLoop
        /// counts successful MoveNext calls made by Loop since the last Update.
        /// </summary>
        private int maxLoop;
        private int iterationLoop;

        /// <summary>
        /// One driver instance returned by Add and Execute for every step instead of allocating a
        /// new one.
        /// </summary>
        public RoutineExecuteLast cacheExecuteLast;
        /// <summary>
        /// Ring buffer of trace lines; stacktraceIndex is the next slot to write and wraps to 0
        /// after the last.
        /// </summary>
        private string[] stacktrace;
        private int stacktraceIndex;

        public BlackboxRoutine()
        {
            this.routines = new List<IEnumerator>();
            this.cacheExecuteLast = new RoutineExecuteLast(this);
            stacktrace = new string[200];
            maxLoop = 1000;
        }

        /// <summary>
        /// Empties the stack; abandoned routines are neither stepped again nor disposed.
        /// </summary>
        public void Destroy()
        {
            this.routines.Clear();
        }

        /// <summary>
        /// Pushes the routine and drives the stack right away, so work runs inside this call rather
        /// than at the next Update; on an exception the trace is rebuilt before rethrowing.
        /// </summary>
        public void StartRoutine(IEnumerator routine)
        {
            routine = Add(routine);
            try
            {
                Loop(routine);
            }
            catch (Exception e)
            {
                Debug();
                throw e;
            }
        }

        /// <summary>
        /// Lists the trace newest first: from the slot before stacktraceIndex down to 0, a "----"
        /// separator, then from the end down to just after that slot. With index 5 and 200 slots
        /// this gives 4..0, then 199..5; empty slots are skipped.
        /// </summary>
        public string Debug()
        {
            string log = "Begin log stacktrace" + "\n";

            int start = stacktraceIndex - 1;
            if (start < 0)
            {
                start = stacktrace.Length-1;
            }

            for (int i = start; i >= 0; i--)
            {
                if (stacktrace[i] == null)
                    continue;
                    
                log = log + stacktrace[i] + "\n";
            }
            log = log + "----" + "\n";
            for (int i = stacktrace.Length-1; i > start; i--)
            {
                if (stacktrace[i] == null)
                    continue;
                    
                log = log + stacktrace[i] + "\n";
            }
            
            log = log + "End log stacktrace";
            return log;
        }

        /// <summary>
        /// Drives an enumerator to completion, recursing into each IEnumerator it yields before the
        /// next MoveNext; non-enumerator values are ignored. Recursion depth follows nesting depth.
        /// </summary>
        private void Loop(IEnumerator routine)
        {
            if (routine == null)
                return;

            while (routine.MoveNext())
            {
                iterationLoop++;

                var yielded = routine.Current as IEnumerator;

                Loop(yielded);
            }
        }

        /// <summary>
        /// Returns the shared driver instead of the pushed routine, so the caller keeps stepping
        /// through the stack.
        /// </summary>
        private IEnumerator Add(IEnumerator routine)
        {
            this.routines.Add(routine);
            return this.cacheExecuteLast;
        }

        /// <summary>
        /// One step of the given routine. A CustomYieldInstruction is pushed if not already on top,
        /// and is popped once keepWaiting turns false. Any other routine gets MoveNext: when it
        /// finishes it is popped, and a yielded IEnumerator is pushed as its child. The shared
        /// driver is returned when a routine was popped or a child pushed; null otherwise,
        /// including while an instruction is waiting.
        /// </summary>
        public IEnumerator Execute(IEnumerator routine)
        {
            var isCustomYieldInstruction = routine as CustomYieldInstruction;
            if (isCustomYieldInstruction != null)
            {
                if (routines[routines.Count - 1] != isCustomYieldInstruction)
                {
                    routines.Add(isCustomYieldInstruction);
                }

                if (isCustomYieldInstruction.keepWaiting)
                {
                    waitFrame = true;
                    return null;
                }

                RemoveLast();
                return this.cacheExecuteLast;
            }

            var next = routine.MoveNext();
            if (!next)
            {
                RemoveLast();
                return this.cacheExecuteLast;
            }

            var res = routine.Current as IEnumerator;

            if (res != null)
            {
                res = Add(res);
                return res;
            }

            return null;
        }

        /// <summary>
        /// Calls to these two methods are compiled only when the DEBUG_BUILD symbol is defined.
        /// </summary>
        [Conditional("DEBUG_BUILD")]
        private void ClearStacktrace()
        {
        }

        /// <summary>
        /// Skips null currents, the shared driver and types nested in BlackboxManager or Task, then
        /// writes the current value with its type name into the ring buffer, wrapping at the end.
        /// </summary>
        [Conditional("DEBUG_BUILD")]
        private void AddStackTrace(IEnumerator routine)
        {
            if (routine == null)
                return;
            
            var current = routine.Current;
            if (current == null)
                return;

            if (current.GetType().Name.Equals("RoutineExecuteLast"))
                return;
            
            if (current.GetType().DeclaringType != null)
                if (current.GetType().DeclaringType.Name.Equals("BlackboxManager") ||
                    current.GetType().DeclaringType.Name.Equals("Task"))
                    return;
            
            string format;
            if (current.GetType().DeclaringType != null)
            {
                format = current + " " + current.GetType().DeclaringType.Name + "." +
                         current.GetType().Name;
            }
            else
            {
                format = current + " " + current.GetType().Name;
            }

            
            stacktrace[stacktraceIndex] = format;
            stacktraceIndex++;
            if (stacktraceIndex == stacktrace.Length)
            {
                stacktraceIndex = 0;
            }
        }

        /// <summary>
        /// Pops the innermost routine; does nothing on an empty stack.
        /// </summary>
        private void RemoveLast()
        {
            if (routines == null)
                return;

            if (routines.Count == 0)
                return;

            routines.RemoveAt(routines.Count - 1);
        }

        /// <summary>
        /// Folds the previous frame's iteration count into maxLoop before resetting it, then
        /// resumes the stack through the shared driver if anything is pending.
        /// </summary>
        public void Update()
        {
            if (iterationLoop > maxLoop)
                maxLoop = iterationLoop;

            iterationLoop = 0;
            if (routines.Count == 0)
                return;
            
            try
            {
                Loop(this.cacheExecuteLast);
            }
            catch (Exception e)
            {
                Debug();
                throw e;
            }
        }

        public void LateUpdate()
        {
        }
    }
}
