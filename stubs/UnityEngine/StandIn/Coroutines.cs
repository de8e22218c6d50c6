// Stand-in for Unity's coroutine scheduler (not the engine): advances coroutines per frame and honours the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
    internal static class Coroutines
    {
        internal enum Phase { Update, Fixed, EndOfFrame }
        internal enum WaitKind { None, Frame, Seconds, Fixed, EndOfFrame, Custom, Routine, Async }

        static readonly List<Coroutine> s_All = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.m_Destroyed || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
            co.stack.Push(routine);
            (owner.m_Coroutines ??= new List<Coroutine>()).Add(co);
            s_All.Add(co);
            Advance(co);
            return co;
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null || owner.m_Coroutines == null) return;
            foreach (var co in owner.m_Coroutines.ToArray()) if (ReferenceEquals(co.root, routine)) Finish(co);
        }
        internal static void Stop(MonoBehaviour owner, Coroutine co) { if (co != null && ReferenceEquals(co.owner, owner)) Finish(co); }
        internal static void StopAll(MonoBehaviour owner)
        {
            if (owner.m_Coroutines == null) return;
            foreach (var co in owner.m_Coroutines.ToArray()) Finish(co);
        }
        static void Finish(Coroutine co)
        {
            if (co.done) return;
            co.done = true;
            co.stack.Clear();
            co.owner.m_Coroutines?.Remove(co);
        }

        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0) { Finish(co); return; }
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (co.done) return;
                if (!moved) { co.stack.Pop(); continue; }
                if (MustWait(co, top.Current)) return;
            }
        }

        static bool MustWait(Coroutine co, object y)
        {
            co.waitObj = null;
            switch (y)
            {
                case null: co.wait = WaitKind.Frame; co.resumeFrame = Time.frameCount + 1; return true;
                case WaitForSeconds w: co.wait = WaitKind.Seconds; co.resumeTime = Time.time + w.m_Seconds; co.resumeFrame = Time.frameCount + 1; return true;
                case WaitForEndOfFrame _: co.wait = WaitKind.EndOfFrame; return true;
                case WaitForFixedUpdate _: co.wait = WaitKind.Fixed; return true;
                case CustomYieldInstruction c: if (!c.keepWaiting) return false; co.wait = WaitKind.Custom; co.waitObj = c; return true;
                case Coroutine other: if (other.done) return false; co.wait = WaitKind.Routine; co.waitObj = other; return true;
                case AsyncOperation op: if (op.isDone) return false; co.wait = WaitKind.Async; co.waitObj = op; return true;
                case IEnumerator nested: co.stack.Push(nested); return false;
                default: co.wait = WaitKind.Frame; co.resumeFrame = Time.frameCount + 1; return true;
            }
        }

        static bool Ready(Coroutine co, Phase phase)
        {
            switch (co.wait)
            {
                case WaitKind.Frame: return phase == Phase.Update && Time.frameCount >= co.resumeFrame;
                case WaitKind.Seconds: return phase == Phase.Update && Time.frameCount >= co.resumeFrame && Time.time >= co.resumeTime;
                case WaitKind.Fixed: return phase == Phase.Fixed;
                case WaitKind.EndOfFrame: return phase == Phase.EndOfFrame;
                case WaitKind.Custom: return phase == Phase.Update && !((CustomYieldInstruction)co.waitObj).keepWaiting;
                case WaitKind.Routine: return phase == Phase.Update && ((Coroutine)co.waitObj).done;
                case WaitKind.Async: return phase == Phase.Update && ((AsyncOperation)co.waitObj).isDone;
                default: return phase == Phase.Update;
            }
        }

        internal static void Pump(Phase phase)
        {
            int n = s_All.Count;
            for (int i = 0; i < n; i++)
            {
                var co = s_All[i];
                if (co.done) continue;
                var o = co.owner;
                if (o.m_Destroyed || !o.m_GameObject.activeInHierarchy) { Finish(co); continue; }
                if (Ready(co, phase)) Advance(co);
            }
            s_All.RemoveAll(c => c.done);
        }

        internal static void Reset() { s_All.Clear(); }
    }
}

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int resumeFrame;
        internal StandIn.Coroutines.WaitKind wait;
        internal float resumeTime;
        internal object waitObj;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }
    /// <summary>
    /// Unlike Unity's AsyncOperation, this stub has no progress, priority or completed event, and
    /// isDone only reflects m_Done.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        internal volatile bool m_Done;
        public bool isDone => m_Done;
        public bool allowSceneActivation { get; set; } = true;
    }
}
