// Stand-in for Unity's animation types in UnityEngine (Animator, AnimatorStateInfo, AnimatorControllerParameter, RuntimeAnimatorController, StateMachineBehaviour, Animation, AnimationClip) (not the engine): parameters and states are kept; nothing is animated.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public AnimatorControllerParameterType type { get; set; }
    }

    public struct AnimatorStateInfo
    {
        internal int m_Hash; internal float m_Time, m_Length, m_Speed;
        public float normalizedTime => m_Length > 0 ? m_Time / m_Length : 1f;
    }

    public class RuntimeAnimatorController : Object
    {
        internal List<AnimatorControllerParameter> m_Parameters = new List<AnimatorControllerParameter>();
        internal List<StateMachineBehaviour> m_Behaviours = new List<StateMachineBehaviour>();
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();
        RuntimeAnimatorController m_Controller;
        List<StateMachineBehaviour> m_Behaviours = new List<StateMachineBehaviour>();
        readonly Dictionary<int, int> m_State = new Dictionary<int, int>();
        float m_StateStart;

        public static int StringToHash(string name)
        {
            unchecked { int h = (int)2166136261; foreach (var c in name ?? "") h = (h ^ c) * 16777619; return h; }
        }
        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => m_Controller;
            set
            {
                m_Controller = value;
                m_Behaviours = new List<StateMachineBehaviour>();
                if (value != null) foreach (var b in value.m_Behaviours) m_Behaviours.Add(Instantiate(b));
            }
        }
        public float speed { get; set; } = 1f;
        public AnimatorControllerParameter[] parameters => m_Controller != null ? m_Controller.m_Parameters.ToArray() : new AnimatorControllerParameter[0];

        T Get<T>(int id) => m_Values.TryGetValue(id, out var v) && v is T t ? t : default;
        public void SetFloat(string name, float value) => m_Values[StringToHash(name)] = value;
        public float GetFloat(string name) => Get<float>(StringToHash(name));
        public void SetInteger(string name, int value) => m_Values[StringToHash(name)] = value;
        public int GetInteger(string name) => Get<int>(StringToHash(name));
        public void SetBool(string name, bool value) => m_Values[StringToHash(name)] = value;
        public bool GetBool(string name) => Get<bool>(StringToHash(name));
        /// <summary>
        /// The trigger is stored as true and nothing resets it, since no transitions run in this
        /// stub; in Unity a transition that uses the trigger consumes it.
        /// </summary>
        public void SetTrigger(string name) => m_Values[StringToHash(name)] = true;
        public void Play(string stateName, int layer) => Play(StringToHash(stateName), layer, 0f);
        /// <summary>
        /// The normalizedTime argument is ignored and the state's clock starts at zero, unlike
        /// Unity, which starts the state at that point of its clip.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime) { m_State[Math.Max(0, layer)] = stateNameHash; m_StateStart = Time.time; }
        /// <summary>
        /// The length is always 0, so normalizedTime is always 1 in this stub; Unity reports
        /// progress through the state's clip.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
            => new AnimatorStateInfo { m_Hash = m_State.TryGetValue(layerIndex, out var h) ? h : 0, m_Time = Time.time - m_StateStart, m_Length = 0f, m_Speed = speed };
        public void Rebind() { m_Values.Clear(); m_State.Clear(); }
        public T GetBehaviour<T>() where T : StateMachineBehaviour { foreach (var b in m_Behaviours) if (b is T t) return t; return null; }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
        public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
    }

    public class Motion : Object { }
    public sealed class AnimationClip : Motion
    {
    }

    public sealed class AnimationState
    {
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        string m_Playing;
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public bool Play() { m_Playing = clip != null ? clip.name : null; return clip != null; }
        public void Stop() { m_Playing = null; }
        public IEnumerator GetEnumerator() => m_States.GetEnumerator();
    }
}
