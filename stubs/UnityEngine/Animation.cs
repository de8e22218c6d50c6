// Stand-in for Unity's animation types in UnityEngine (Animator, AnimatorStateInfo, AnimatorControllerParameter, RuntimeAnimatorController, StateMachineBehaviour, Animation, AnimationClip, AnimationEvent) (not the engine): parameters and states are kept; nothing is animated.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
    public enum AvatarIKGoal { LeftFoot = 0, RightFoot = 1, LeftHand = 2, RightHand = 3 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public int nameHash => Animator.StringToHash(name);
        public AnimatorControllerParameterType type { get; set; }
        public float defaultFloat { get; set; }
        public int defaultInt { get; set; }
        public bool defaultBool { get; set; }
    }

    public struct AnimatorStateInfo
    {
        internal int m_Hash; internal float m_Time, m_Length, m_Speed; internal bool m_Loop;
        public int fullPathHash => m_Hash;
        public int shortNameHash => m_Hash;
        [Obsolete] public int nameHash => m_Hash;
        public float normalizedTime => m_Length > 0 ? m_Time / m_Length : 1f;
        public float length => m_Length;
        public float speed => m_Speed;
        public float speedMultiplier => 1f;
        public int tagHash => 0;
        public bool loop => m_Loop;
        public bool IsName(string name) => Animator.StringToHash(name) == m_Hash || Animator.StringToHash(name.Substring(name.LastIndexOf('.') + 1)) == m_Hash;
        public bool IsTag(string tag) => false;
    }
    public struct AnimatorTransitionInfo { public bool anyState => false; public float normalizedTime => 0f; public int fullPathHash => 0; public bool IsName(string name) => false; }
    public struct AnimatorClipInfo { public AnimationClip clip { get; internal set; } public float weight { get; internal set; } }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
        internal List<AnimatorControllerParameter> m_Parameters = new List<AnimatorControllerParameter>();
        internal List<StateMachineBehaviour> m_Behaviours = new List<StateMachineBehaviour>();
        /// <summary>Stand-in: the host declares the controller's parameters and behaviours.</summary>
        public void AddParameter(string name, AnimatorControllerParameterType type) => m_Parameters.Add(new AnimatorControllerParameter { name = name, type = type });
        public void AddBehaviour(StateMachineBehaviour behaviour) => m_Behaviours.Add(behaviour);
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();
        public AnimatorOverrideController() { }
        public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimationClip this[string name] { get => m_Overrides.TryGetValue(name, out var c) ? c : null; set => m_Overrides[name] = value; }
        public AnimationClip this[AnimationClip clip] { get => this[clip.name]; set => this[clip.name] = value; }
        public int overridesCount => m_Overrides.Count;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();
        RuntimeAnimatorController m_Controller;
        List<StateMachineBehaviour> m_Behaviours = new List<StateMachineBehaviour>();
        readonly Dictionary<int, int> m_State = new Dictionary<int, int>();
        readonly Dictionary<int, float> m_LayerWeights = new Dictionary<int, float>();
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
        public bool hasBoundPlayables => m_Controller != null;
        public Avatar avatar { get; set; }
        public bool isHuman => false;
        public bool isInitialized => m_Controller != null;
        public bool isOptimizable => false;
        public bool hasRootMotion => false;
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public bool keepAnimatorControllerStateOnDisable { get; set; }
        public bool logWarnings { get; set; } = true;
        public bool fireEvents { get; set; } = true;
        public bool stabilizeFeet { get; set; }
        public int layerCount => 1;
        public Vector3 deltaPosition => Vector3.zero;
        public Quaternion deltaRotation => Quaternion.identity;
        public Vector3 velocity => Vector3.zero;
        public Vector3 rootPosition { get => transform.position; set => transform.position = value; }
        public Quaternion rootRotation { get => transform.rotation; set => transform.rotation = value; }
        public float playbackTime { get; set; }
        public AnimatorControllerParameter[] parameters => m_Controller != null ? m_Controller.m_Parameters.ToArray() : new AnimatorControllerParameter[0];
        public int parameterCount => parameters.Length;
        public AnimatorControllerParameter GetParameter(int index) => parameters[index];

        T Get<T>(int id) => m_Values.TryGetValue(id, out var v) && v is T t ? t : default;
        public void SetFloat(string name, float value) => m_Values[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => m_Values[id] = value;
        public void SetFloat(string name, float value, float dampTime, float deltaTime) => SetFloat(name, value);
        public void SetFloat(int id, float value, float dampTime, float deltaTime) => SetFloat(id, value);
        public float GetFloat(string name) => Get<float>(StringToHash(name));
        public float GetFloat(int id) => Get<float>(id);
        public void SetInteger(string name, int value) => m_Values[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => m_Values[id] = value;
        public int GetInteger(string name) => Get<int>(StringToHash(name));
        public int GetInteger(int id) => Get<int>(id);
        public void SetBool(string name, bool value) => m_Values[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => m_Values[id] = value;
        public bool GetBool(string name) => Get<bool>(StringToHash(name));
        public bool GetBool(int id) => Get<bool>(id);
        public void SetTrigger(string name) => m_Values[StringToHash(name)] = true;
        public void SetTrigger(int id) => m_Values[id] = true;
        public void ResetTrigger(string name) => m_Values.Remove(StringToHash(name));
        public void ResetTrigger(int id) => m_Values.Remove(id);
        public bool IsParameterControlledByCurve(string name) => false;

        public void Play(string stateName) => Play(StringToHash(stateName), -1, 0f);
        public void Play(string stateName, int layer) => Play(StringToHash(stateName), layer, 0f);
        public void Play(string stateName, int layer, float normalizedTime) => Play(StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash) => Play(stateNameHash, -1, 0f);
        public void Play(int stateNameHash, int layer) => Play(stateNameHash, layer, 0f);
        public void Play(int stateNameHash, int layer, float normalizedTime) { m_State[Math.Max(0, layer)] = stateNameHash; m_StateStart = Time.time; }
        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = 0f) => Play(stateName, layer);
        public void CrossFade(string stateName, float duration) => Play(stateName);
        public void CrossFade(string stateName, float duration, int layer) => Play(stateName, layer);
        public void CrossFade(string stateName, float duration, int layer, float normalizedTime) => Play(stateName, layer, normalizedTime);
        public void CrossFade(int hash, float duration, int layer = -1, float normalizedTime = 0f) => Play(hash, layer, normalizedTime);
        public void CrossFadeInFixedTime(string stateName, float duration, int layer = -1, float fixedTime = 0f) => Play(stateName, layer);
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
            => new AnimatorStateInfo { m_Hash = m_State.TryGetValue(layerIndex, out var h) ? h : 0, m_Time = Time.time - m_StateStart, m_Length = 0f, m_Speed = speed };
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo();
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) => new AnimatorTransitionInfo();
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) => new AnimatorClipInfo[0];
        public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex) => new AnimatorClipInfo[0];
        public void GetCurrentAnimatorClipInfo(int layerIndex, List<AnimatorClipInfo> clips) => clips.Clear();
        public int GetCurrentAnimatorClipInfoCount(int layerIndex) => 0;
        public bool IsInTransition(int layerIndex) => false;
        public bool HasState(int layerIndex, int stateID) => true;
        public int GetLayerIndex(string layerName) => 0;
        public string GetLayerName(int layerIndex) => "Base Layer";
        public float GetLayerWeight(int layerIndex) => m_LayerWeights.TryGetValue(layerIndex, out var w) ? w : layerIndex == 0 ? 1f : 0f;
        public void SetLayerWeight(int layerIndex, float weight) => m_LayerWeights[layerIndex] = weight;
        public void Rebind() { m_Values.Clear(); m_State.Clear(); }
        public void Update(float deltaTime) { }
        public void StartPlayback() { }
        public void StopPlayback() { }
        public void StartRecording(int frameCount) { }
        public void StopRecording() { }
        public void WriteDefaultValues() { }
        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { }
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
        public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { }
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) { }
        public void SetLookAtPosition(Vector3 lookAtPosition) { }
        public void SetLookAtWeight(float weight) { }
        public Transform GetBoneTransform(HumanBodyBones humanBoneId) => null;
        public T GetBehaviour<T>() where T : StateMachineBehaviour { foreach (var b in m_Behaviours) if (b is T t) return t; return null; }
        public T[] GetBehaviours<T>() where T : StateMachineBehaviour { var l = new List<T>(); foreach (var b in m_Behaviours) if (b is T t) l.Add(t); return l.ToArray(); }
    }

    public enum HumanBodyBones { Hips = 0, LeftUpperLeg, RightUpperLeg, LeftLowerLeg, RightLowerLeg, LeftFoot, RightFoot, Spine, Chest, Neck, Head, LeftShoulder, RightShoulder, LeftUpperArm, RightUpperArm, LeftLowerArm, RightLowerArm, LeftHand, RightHand }
    public class Avatar : Object { public bool isValid => true; public bool isHuman => false; }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
        public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public string stringParameter { get; set; } = "";
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
        public float time { get; set; }
        public AnimatorStateInfo animatorStateInfo { get; internal set; }
        public AnimatorClipInfo animatorClipInfo { get; internal set; }
        public bool isFiredByAnimator => false;
        public bool isFiredByLegacy => false;
    }

    public class Motion : Object { public bool isLooping => false; }
    public sealed class AnimationClip : Motion
    {
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public bool empty => false;
        public Bounds localBounds { get; set; }
        public AnimationEvent[] events { get => m_Events.ToArray(); set { m_Events.Clear(); if (value != null) m_Events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) => m_Events.Add(evt);
        public void SampleAnimation(GameObject go, float time) { }
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) { }
        public void ClearCurves() { }
    }

    public sealed class AnimationState
    {
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float speed { get; set; } = 1f;
        public float normalizedSpeed { get; set; }
        public float length => clip != null ? clip.length : 0f;
        public int layer { get; set; }
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        string m_Playing;
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public Bounds localBounds { get; set; }
        public bool isPlaying => false;
        public AnimationState this[string name] => m_States.Find(s => s.name == name);
        public int GetClipCount() => m_States.Count;
        public void AddClip(AnimationClip clip, string newName) => m_States.Add(new AnimationState { clip = clip, name = newName });
        public void RemoveClip(string clipName) => m_States.RemoveAll(s => s.name == clipName);
        public void RemoveClip(AnimationClip clip) => m_States.RemoveAll(s => s.clip == clip);
        public AnimationClip GetClip(string name) => this[name]?.clip;
        public bool Play() { m_Playing = clip != null ? clip.name : null; return clip != null; }
        public bool Play(PlayMode mode) => Play();
        public bool Play(string animation) { m_Playing = animation; return true; }
        public bool Play(string animation, PlayMode mode) => Play(animation);
        public void CrossFade(string animation) => Play(animation);
        public void CrossFade(string animation, float fadeLength) => Play(animation);
        public void CrossFade(string animation, float fadeLength, PlayMode mode) => Play(animation);
        public AnimationState PlayQueued(string animation) { Play(animation); return this[animation]; }
        public AnimationState PlayQueued(string animation, QueueMode queue) => PlayQueued(animation);
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f) { }
        public bool IsPlaying(string name) => false;
        public void Stop() { m_Playing = null; }
        public void Stop(string name) { if (m_Playing == name) m_Playing = null; }
        public void Rewind() { }
        public void Rewind(string name) { }
        public void Sample() { }
        public IEnumerator GetEnumerator() => m_States.GetEnumerator();
    }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }
}
