/*
 * Runs one attack by a skill-using node against one or more destroyable targets, as a coroutine
 * that queues timeline steps and child tasks. Targets arrive through AddTargetInfo before Execute
 * runs, and the first one added becomes the default target. Execute waits for the timeline to
 * empty and checks CanAttack. It then works out the machine spirit state and may let a Necron
 * Vargard step in for a necron target. Next it wraps the subclass's StartAttack in temporary owner
 * buffs and attack-trigger buff tasks, and runs the base execution. After that it compares the
 * target's state before and after the hit to pick tutorial popups, and finishes with counter
 * attacks and the attack-ended task. Subclasses supply StartAttack and may override CanAttack and
 * AfterCounterAttack.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using ZenveVik.Engine3D;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Saves;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Timelines;

using Mechanicus.Data.Libraries;
using Mechanicus.ArkMechanicus.UI;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	/// <summary>
	/// Abstract attack task. Derived classes only provide the attack presentation and optional
	/// hooks, because Execute is sealed and fixes the overall order of steps.
	/// </summary>
	public abstract class TaskINodeSkillableSkillTargetDestroyableExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillAttack, ITaskNodeSkillableSkillTargetDestroyable
	{
		/// <summary>
		/// Holds one planned Vargard swap: the Vargard, the target info it will stand in for, its
		/// SWAP skill, and whether that info was the default target. After the swap runs, target is
		/// reassigned to the new info aimed at the Vargard.
		/// </summary>
		private class VarguardSwapData
		{
			public TargetDestroyableInfo target;
			public NodeNecronVargard necronVargard;
			public ISkill assist;
			public bool isDefault;

            public VarguardSwapData(NodeNecronVargard necronVargard, TargetDestroyableInfo target, ISkill assist, bool isDefault)
            {
                this.necronVargard = necronVargard;
                this.target = target;
                this.assist = assist;
                this.isDefault = isDefault;
            }
        }

        /// <summary>
        /// Raised once per Execute, after any Vargard swap, so listeners receive the default target
        /// as it stands after the swap. Because it is static, every attack task of any subclass
        /// raises it.
        /// </summary>
        public static event System.Action<INodeSkillable, ISkill, TargetDestroyableInfo, BuffMachineSpirit.TYPE> OnAttack;

        /// <summary>
        /// Raised on every Execute that passes CanAttack, CANCEL included, before the cancel branch
        /// returns early.
        /// </summary>
        public static event System.Action<INodeSkillable, ISkill, TargetDestroyableInfo, BuffMachineSpirit.TYPE> OnMachineSpirit;

		/// <summary>
		/// The order of this list matters: when the default target is swapped, its replacement is
		/// inserted at index 0, while other replacements are appended.
		/// </summary>
		private List<TargetDestroyableInfo> targetDestroyableInfos = new List<TargetDestroyableInfo>();
		/// <summary>
		/// Set by the first AddTargetInfo call and changed afterwards only when a Vargard swap
		/// replaces the default target.
		/// </summary>
		private TargetDestroyableInfo defaultTargetDestroyableInfo;
		/// <summary>
		/// Reusable buffer for CheckHit. RaycastNonAlloc fills at most 30 entries, so any hits
		/// beyond that are not seen.
		/// </summary>
		private RaycastHit[] dodgeHitResults = new RaycastHit[30];
		/// <summary>
		/// Any value other than NORMAL turns off Vargard swaps and counter attacks. SPECIAL,
		/// OPPORTUNITY and COUNTER_ATTACK also force the machine spirit type to NONE.
		/// </summary>
		protected TaskConfig.TASK_ATTACK_TYPE attackType = TaskConfig.TASK_ATTACK_TYPE.NORMAL;
		/// <summary>
		/// When non-null, VargardSwap is skipped. Within this class it is only ever created by
		/// MachineSpiritBegin, with type CRITICAL.
		/// </summary>
		protected BuffMachineSpirit buffMachineSpirit;
		/// <summary>
		/// Filled at the start of Execute from item; it stays null when the acting node is not
		/// buffable, which makes the before-attack buff coroutines do nothing.
		/// </summary>
		private INodeBuffable nodeBuffable;

		protected TaskINodeSkillableSkillTargetDestroyableExecute() : base() { }
		protected TaskINodeSkillableSkillTargetDestroyableExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        /// <summary>
        /// Must be set before Execute runs, since Execute, VargardSwap and CounterAttack all read
        /// attackType.
        /// </summary>
        void ITaskNodeSkillableSkillAttack.SetAttackType(TaskConfig.TASK_ATTACK_TYPE value)
        {
            attackType = value;
        }

        public TaskConfig.TASK_ATTACK_TYPE GetAttackType()
        {
            return attackType;
        }

        /// <summary>
        /// Duplicates are not filtered out. Only the first call sets the default target.
        /// </summary>
        void ITaskNodeSkillableSkillTargetDestroyable.AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo)
        {
            if (defaultTargetDestroyableInfo == null)
            {
                defaultTargetDestroyableInfo = targetDestroyableInfo;
            }

            targetDestroyableInfos.Add(targetDestroyableInfo);
        }

		/// <summary>
		/// Sealed so that derived classes customise the attack through StartAttack, CanAttack and
		/// AfterCounterAttack rather than by reordering these steps.
		/// </summary>
		public sealed override IEnumerator Execute()
		{
            // Lets any queued timeline steps finish first, so that liveness and targets are read
            // from a settled state.
            yield return WaitUntilTimelineEmpty.Default;
            if (!CanAttack())
            {
                yield break;
            }

			nodeBuffable = item as INodeBuffable;
            NodeTechpriest techpriest = item as NodeTechpriest;
			// Has to run before GetMachineSpiritType is first called, because that method returns
			// NONE while buffMachineSpirit is null.
			MachineSpiritBegin();

			// Only CRITICAL gets feedback here: a techpriest-specific sound when the attacker is a
			// techpriest, then a generic UI sound and a HUD line.
			switch (GetMachineSpiritType())
			{
                case BuffMachineSpirit.TYPE.CRITICAL:
                    if (techpriest != null)
                    {
                        AppendStep(new StepFmodEventPlayOneShotAttached(techpriest.data.info.sfxMachineSpiritCritical, techpriest.gameObject));
                    }
                    AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_FIGHT/M_UI_fight_MachineSpirit_Critical"));
                    AppendStep(new StepHUDINodeTextInfoShow(item).SetLine1(ScriptLocalization.Update1.HUD_Machine_Spirit, Color.white));
                    break;
				default:
					break;
			}

            if (OnMachineSpirit != null)
            {
                OnMachineSpirit(item, skill, defaultTargetDestroyableInfo, GetMachineSpiritType());
            }

			// On CANCEL the skill is still consumed, with the current use counts and tactical
			// point cost passed in, but no attack happens; a 2-second wait follows.
			if (GetMachineSpiritType() == BuffMachineSpirit.TYPE.CANCEL)
			{
                yield return Execute(new TaskINodeSkillableSkillUse(item, skill, GetNbUse(), GetNbUseInTurn(), GetNbUseTotal(), GetTacticalPointCost(), DisplaySpendTacticalPoint(), true, true, 1));
				MachineSpiritEnd();
                AppendStep(new StepWait(2f));
				yield break;
			}

            // Vargards may only intercept attacks that carry no machine spirit buff.
            if (buffMachineSpirit == null)
            {
                yield return VargardSwap();
            }

            if (OnAttack != null)
            {
                OnAttack(item, skill, defaultTargetDestroyableInfo, GetMachineSpiritType());
            }

            // Tuto elements (pre hit)
            bool isNecron = GetDefaultTargetInfo().GetTarget().IsNecron();
            // These flags are captured before the hit so that the popups below can detect changes.
            // For example, isScanned being false before and IsScanned() being true after means
            // this attack revealed the target.
            bool isScanned = GetDefaultTargetInfo().GetTarget().IsScanned();
            bool isDead = SearchAllConstraints.Dead(GetDefaultTargetInfo().GetTarget());
            bool isRevivable = GetDefaultTargetInfo().GetTarget().IsReviveable();
            bool isServitor = GetDefaultTargetInfo().GetTarget() is NodeServitor;

			// The owner buffs are added here and removed after the trigger tasks, so they are
			// active only during StartAttack and the IBuffTriggerAttack tasks.
			yield return AddBuffBeforeAttack();
			yield return StartAttack();
            {
                // Each attack-trigger buff on the attacker has its task bound to the attacker and
                // to that buff, and the tasks run one after another in list order.
                INodeBuffable buffable = item as INodeBuffable;
                if (buffable != null)
                {
                    var buffTriggerAttacks = buffable.GetBuffs().Gets<IBuffTriggerAttack>();
                    foreach (IBuffTriggerAttack buff in buffTriggerAttacks)
                    {
                        ITaskBuff t = buff.GetTask();
                        t.SetNodeBuffable(buffable);
                        t.SetBuff(buff as Buff);
                        yield return Execute(t);
                    }
                }
            }
			yield return RemoveBuffBeforeAttack();
            // The base skill execution runs only after the attack presentation and its trigger
            // buffs have finished.
            yield return base.Execute();

            // Tuto elements (post hit)
            if (isNecron && !GetDefaultTargetInfo().GetTarget().IsScanned())
            {
                yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleDamageUnknown.messages, SaveManager.Get().dataArk.story.tutoBattleDamageUnknown));
            }
            if (isServitor)
            {
                yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleServitorHit.messages, SaveManager.Get().dataArk.story.tutoBattleServitorHit));
            }


            // Shown only when the necron was unscanned before the hit and is scanned after it.
            if (isNecron && !isScanned)
            {
                if (GetDefaultTargetInfo().GetTarget().IsScanned())
                {
                    yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleNecronRevealLife.messages, SaveManager.Get().dataArk.story.tutoBattleNecronRevealLife));
                }
            }

            // Covers a necron that was alive before the hit and is dead after it, provided it was
            // revivable. If its object is still in Nodes.GetAll the reanimate popup is shown;
            // otherwise the critical-kill popup is shown.
            if (isNecron && !isDead)
            {
                if (SearchAllConstraints.Dead(GetDefaultTargetInfo().GetTarget()))
                {
                    if (isRevivable)
                    {
                        if (Nodes.GetAll().Contains(GetDefaultTargetInfo().GetTarget().Get()))
                        {
                            yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleKillReanimate.messages, SaveManager.Get().dataArk.story.tutoBattleKillReanimate));
                        }
                        else
                        {
                            yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleKillCritical.messages, SaveManager.Get().dataArk.story.tutoBattleKillCritical));
                        }
                    }
                }
            }

            // Uses the pre-hit isDead flag, so this covers a necron that was already dead when the
            // attack began.
            if (isNecron)
            {
                if (isDead)
                {
                    yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleDesintegrate.messages, SaveManager.Get().dataArk.story.tutoBattleDesintegrate));
                }
            }

            if (isServitor && SearchAllConstraints.Dead(GetDefaultTargetInfo().GetTarget()))
            {
                yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleServitorDie.messages, SaveManager.Get().dataArk.story.tutoBattleServitorDie));
            }

            // Waits again so that the hit's steps finish before trigger events are cleared on each
            // target and then on the attacker.
            yield return WaitUntilTimelineEmpty.Default;
            foreach (TargetDestroyableInfo targetDestroyableInfo in GetTargetInfos())
            {
                AppendStep(new StepNodeCleanTriggerEvents(targetDestroyableInfo.GetTarget().Get()));
            }
            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));
            // If the attacker is dead after the counter attacks, Execute stops without calling
            // AfterCounterAttack or queuing the attack-ended task.
            yield return CounterAttack();
			MachineSpiritEnd();

            if (SearchAllConstraints.Dead(item))
            {
                yield break;
            }

            yield return AfterCounterAttack();

            yield return Execute(new TaskINodeSkillableAttackEnded(item, skill));
		}

		/// <summary>
		/// Adds to the attacker every buff listed by the skill's
		/// SkillBehaviourOwnerBuffableBeforeAttack, one task per buff, in order.
		/// </summary>
		private IEnumerator AddBuffBeforeAttack()
		{
            if (nodeBuffable == null)
            {
                yield break;
            }

            SkillBehaviourOwnerBuffableBeforeAttack skillTargetBuffable = skill.Get<SkillBehaviourOwnerBuffableBeforeAttack>();
            if (skillTargetBuffable != null)
            {
                foreach (Buff buff in skillTargetBuffable.GetBuffs())
                {
                    yield return Execute(new TaskINodeBuffableAdd(nodeBuffable, buff));
                }
            }
		}

		/// <summary>
		/// Removes the same list of owner buffs that AddBuffBeforeAttack added, so the pair must
		/// read the same skill behaviour.
		/// </summary>
		private IEnumerator RemoveBuffBeforeAttack()
		{
            if (nodeBuffable == null)
            {
                yield break;
            }

            SkillBehaviourOwnerBuffableBeforeAttack skillTargetBuffable = skill.Get<SkillBehaviourOwnerBuffableBeforeAttack>();
            if (skillTargetBuffable != null)
            {
                foreach (Buff buff in skillTargetBuffable.GetBuffs())
                {
                    yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, buff));
                }
            }
		}

		/// <summary>
		/// Hook that does nothing by default. It runs only when the attacker survives the counter
		/// attacks.
		/// </summary>
		protected virtual IEnumerator AfterCounterAttack()
		{
			yield break;
		}

        /// <summary>
        /// Returns false when the attacker is dead or there are no targets. Execute then ends
        /// before raising either event.
        /// </summary>
        protected virtual bool CanAttack()
        {
            if (SearchAllConstraints.Dead(item))
            {
                return false;
            }
            if (GetTargetInfos() == null || GetTargetInfos().Count == 0)
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// The subclass's attack itself. It runs while the before-attack owner buffs are in place.
		/// </summary>
		protected abstract IEnumerator StartAttack();

        protected TargetDestroyableInfo GetDefaultTargetInfo()
        {
            return defaultTargetDestroyableInfo;
        }

        protected List<TargetDestroyableInfo> GetTargetInfos()
        {
            return targetDestroyableInfos;
        }

		/// <summary>
		/// Casts the ray against layers at or above the researcher's fov level and returns the
		/// nearest hit that does not belong to a controllable node, or null if there is none.
		/// </summary>
		protected RaycastHit? CheckHit(TargetDestroyableInfo targetDestroyableInfo, Ray ray, float distanceMax)
		{
            distanceMax = 100;
			RaycastHit? bestHitResult = null;

            int mask = Engine3DLayer.GetLayersMaskSuperiorOrEqual(targetDestroyableInfo.GetResearcher().GetFovLevel());           
            int hitCount = Physics.RaycastNonAlloc(ray, dodgeHitResults, distanceMax, mask);
            float bestDistanceX = float.MaxValue;

			for (int i = 0; i < hitCount; ++i)
			{
                // A hit is skipped when its NodeRenderer3DCollider's renderer carries an
                // INodeControllable component, so only other geometry can be returned.
                NodeRenderer3DCollider nodeRenderer3DCollider = dodgeHitResults[i].transform.gameObject.GetComponent<NodeRenderer3DCollider>();
                if(nodeRenderer3DCollider != null && nodeRenderer3DCollider.GetNodeRenderer().GetComponent<INodeControllable>() != null)
                {
                    continue;
                }
                // The closest hit by distance from the ray origin wins. For example, hits at 7 and
                // 3 units return the one at 3.
                float distanceX = Vector3.Distance(ray.origin, dodgeHitResults[i].point);
                if(distanceX < bestDistanceX)
                {
                    bestDistanceX = distanceX;
                    bestHitResult = dodgeHitResults[i];
                }
			}
			return bestHitResult;
		}

        /// <summary>
        /// Adds each buff from the skill's SkillBehaviourTargetBuffable to the node, if the node is
        /// buffable. The optional layer is passed on to each add step.
        /// </summary>
        protected IEnumerator ApplyBuffs(INodeDestroyable nodeDestroyable, TimelineConfig.LAYER? layer = null)
        {
            INodeBuffable tBuffable = nodeDestroyable as INodeBuffable;
            if (tBuffable == null)
            {
                yield break;
            }

            SkillBehaviourTargetBuffable skillTargetBuffable = skill.Get<SkillBehaviourTargetBuffable>();
            if (skillTargetBuffable != null)
            {
                foreach (Buff buff in skillTargetBuffable.GetBuffs())
                {
                    yield return Execute(new TaskINodeBuffableAdd(tBuffable, buff).SetStepLayer(layer));
                }
            }
        }

        /// <summary>
        /// Runs the base removal first, then undoes the skill's target buffs on every current
        /// target, including any replacements made by a Vargard swap.
        /// </summary>
        protected override IEnumerator RemoveBuffs()
        {
            yield return base.RemoveBuffs();
            foreach (TargetDestroyableInfo targetDestroyableInfo in GetTargetInfos())
            {
                yield return RemoveBuffs(targetDestroyableInfo.GetTarget());
            }
        }

        /// <summary>
        /// For each buff the skill lists, removes every buff that the target's collection returns
        /// from Gets for it.
        /// </summary>
        private IEnumerator RemoveBuffs(INodeDestroyable nodeDestroyable, TimelineConfig.LAYER? layer = null)
        {
            INodeBuffable tBuffable = nodeDestroyable as INodeBuffable;
            if (tBuffable == null)
            {
                yield break;
            }

            SkillBehaviourTargetBuffable skillTargetBuffable = skill.Get<SkillBehaviourTargetBuffable>();
            if (skillTargetBuffable != null)
            {
                foreach (Buff buff in skillTargetBuffable.GetBuffs())
                {
                    foreach (Buff buffToRemove in tBuffable.GetBuffs().Gets(buff))
                    {
                        yield return Execute(new TaskINodeBuffableRemove(tBuffable, buffToRemove).SetStepLayer(layer));
                    }
                }
            }
        }

		/// <summary>
		/// Only NORMAL attacks trigger counter attacks. Each live, skill-capable target counter
		/// attacks the attacker in target-list order.
		/// </summary>
		private IEnumerator CounterAttack()
		{
			if (attackType != TaskConfig.TASK_ATTACK_TYPE.NORMAL)
			{
				yield break;
			}

            foreach (TargetDestroyableInfo targetDestroyable in GetTargetInfos())
            {
                INodeSkillable nodeTargeted = targetDestroyable.GetTarget() as INodeSkillable;
                // The "nodeTargeted == null" can happen when a bot attack this unit and the unit died, AND we can counter attack, so "targetedDestroybale.GetTarget()" give a INodeDestroyable, but not a INodeSkillable
                if (nodeTargeted == null || SearchAllConstraints.Dead(nodeTargeted))
                {
                    continue;
                }

                // The attacker must be destroyable in order to be counter attacked; if it is not,
                // every target is skipped.
                INodeDestroyable nodeDestroyable = item as INodeDestroyable;
                if(nodeDestroyable == null)
                {
                    continue;
                }

                yield return Execute(new TaskNodeSkillableCounterAttack(nodeTargeted, nodeDestroyable));
            }
		}

        /// <summary>
        /// Creates a CRITICAL machine spirit buff only when the attacker is buffable and the
        /// skill's equipment has machine spirit data in the angry state. Otherwise
        /// buffMachineSpirit is left as it is.
        /// </summary>
        private void MachineSpiritBegin()
		{
			IEquipment equipment = skill.GetEquipment();
			if(nodeBuffable != null && equipment != null)
            {
                EquipmentBehaviourMachineSpiritData equipmentBehaviourMachineSpiritData = equipment.GetData<EquipmentBehaviourMachineSpiritData>();
                if(equipmentBehaviourMachineSpiritData != null && equipmentBehaviourMachineSpiritData.IsAngry())
                {
                    buffMachineSpirit = new BuffMachineSpirit();
                    buffMachineSpirit.type = BuffMachineSpirit.TYPE.CRITICAL;
                }
            }
		}

		private void MachineSpiritEnd()
		{
			if(nodeBuffable != null)
			{
			}
		}

		/// <summary>
		/// Checks are made in order. SPECIAL, OPPORTUNITY and COUNTER_ATTACK give NONE.
		/// BuffNoMachineSpirit without BuffBlessedWeapons gives NONE, so a node with both buffs
		/// falls through. No buff object also gives NONE. Otherwise the buff's own type is
		/// returned.
		/// </summary>
		private BuffMachineSpirit.TYPE GetMachineSpiritType()
		{
            ITaskNodeSkillableSkillAttack taskNodeSkillableSkillAttack = this;
            if(taskNodeSkillableSkillAttack.GetAttackType() == TaskConfig.TASK_ATTACK_TYPE.SPECIAL || taskNodeSkillableSkillAttack.GetAttackType() == TaskConfig.TASK_ATTACK_TYPE.OPPORTUNITY || taskNodeSkillableSkillAttack.GetAttackType() == TaskConfig.TASK_ATTACK_TYPE.COUNTER_ATTACK)
            {
                return BuffMachineSpirit.TYPE.NONE;
            }
            if (nodeBuffable.GetBuffs().Get<BuffNoMachineSpirit>() != null && nodeBuffable.GetBuffs().Get<BuffBlessedWeapons>() == null)
            {
                return BuffMachineSpirit.TYPE.NONE;
            }

			if (buffMachineSpirit == null)
			{
				return BuffMachineSpirit.TYPE.NONE;
			}

			return buffMachineSpirit.type;
		}

		/// <summary>
		/// The first pass plans at most one swap per necron target. The second pass runs each swap
		/// and redirects the attack at the Vargard that stepped in.
		/// </summary>
		private IEnumerator VargardSwap()
        {
            if (attackType != TaskConfig.TASK_ATTACK_TYPE.NORMAL)
            {
                yield break;
            }

            List<VarguardSwapData> swapData = new List<VarguardSwapData>();
            foreach(TargetDestroyableInfo targetDestroyableInfo in targetDestroyableInfos)
            {
                INodeDestroyable nodeDestroyable = targetDestroyableInfo.GetTarget();
                if (!nodeDestroyable.IsNecron())
                {
                    continue;
                }

                // An eligible Vargard must be an active, living ally of the necron player and must
                // not be the target itself. It needs a SWAP skill that can execute and can target
                // this node.
                IList<INodeControllable> vargards = SearchINodeControllableFactory.GetAllAllyActiveAlive(DungeonManager.GetNecron().GetPlayer());
                foreach(INodeControllable vargard in vargards)
                {
                    if(nodeDestroyable == vargard)
                    {
                        continue;
                    }

                    NodeNecronVargard nodeNecronVargard = vargard as NodeNecronVargard;
                    if (nodeNecronVargard == null)
                    {
                        continue;
                    }

                    ISkill swap = vargard.GetSkills().Get(SkillBehaviourTag.TAG.SWAP);
                    if(swap == null)
                    {
                        continue;
                    }
                    if (swap.GetInfo().CanExecute() != ActionErrorConfig.ERROR.NONE)
                    {
                        continue;
                    }
                    if (swap.GetInfo().CanTarget(nodeDestroyable) != ActionErrorConfig.ERROR.NONE)
                    {
                        continue;
                    }

                    // A Vargard is rejected if it is itself one of the attack's targets, or if it
                    // is already planned for another target, so each Vargard swaps at most once.
                    bool badVargardSwap = false;
                    foreach (TargetDestroyableInfo target in targetDestroyableInfos)
                    {
                        if (target.GetTarget() == vargard)
                        {
                            badVargardSwap = true;
                            break;
                        }
                    }

                    foreach(VarguardSwapData swapDataIterator in swapData)
                    {
                        if(swapDataIterator.necronVargard == nodeNecronVargard)
                        {
                            badVargardSwap = true;
                            break;
                        }
                    }

                    if(badVargardSwap)
                    {
                        continue;
                    }

                    bool isDefault = false;
                    if(targetDestroyableInfo == defaultTargetDestroyableInfo)
                    {
                        isDefault = true;
                    }

                    swapData.Add(new VarguardSwapData(nodeNecronVargard, targetDestroyableInfo, swap, isDefault));
                    // Stops after the first eligible Vargard, so each target gets at most one
                    // swap.
                    break;
                }
            }

            foreach(VarguardSwapData varguardSwapData in swapData)
            {
                INodeDestroyable destroyable = varguardSwapData.necronVargard;
                // The swap task runs first; the Vargard then turns toward the attacker's centre
                // before the target info is rebuilt.
                yield return Execute(new TaskSkillVargardSwap(varguardSwapData.necronVargard, varguardSwapData.assist, varguardSwapData.target.GetTarget()));

                AppendStep(new StepINodeLookAt(varguardSwapData.necronVargard, item.GetCenterPosition()));

                // The hit point is stored as an offset from the Vargard's transform, using the
                // default hit point or else the first one in GetHitPoints. For example, a hit
                // point at (2,1.5,0) with the transform at (2,0,0) gives (0,1.5,0).
                List<Vector3> hitpoints = new List<Vector3>();
                if (destroyable.GetDefaultHitPoint() != null)
                {
                    hitpoints.Add(destroyable.GetDefaultHitPoint().position - destroyable.Get().transform.position);
                }
                else
                {
                    hitpoints.Add(destroyable.GetHitPoints().First().position - destroyable.Get().transform.position);
                }
                // The old info is dropped and a new one is built from the attacker's grid node. A
                // replacement for the default target also becomes the new default and goes to the
                // front, while others go to the end.
                targetDestroyableInfos.Remove(varguardSwapData.target);
                varguardSwapData.target = new TargetDestroyableInfo(item, item.GridNode, destroyable, hitpoints);
                // The researcher comes from the skill's SkillBehaviourTarget default info;
                // CheckHit later reads its fov level to build the layer mask.
                varguardSwapData.target.SetResearcher(skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
                if (varguardSwapData.isDefault)
                {
                    defaultTargetDestroyableInfo = varguardSwapData.target;
                    targetDestroyableInfos.Insert(0, varguardSwapData.target);
                }
                else
                {
                    targetDestroyableInfos.Add(varguardSwapData.target);
                }
            }
        }
	}
}
