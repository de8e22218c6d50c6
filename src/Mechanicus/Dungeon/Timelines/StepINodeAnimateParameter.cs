/*
 * Steps that drive the Animator of each NodeRenderer3DModel on a node. The parameter step sets a
 * float wherever the animator has that parameter and ends at once. The state step fires a trigger
 * named after a NodeConfig.TRIGGER value and, unless instant, waits for StateMachineEvent to
 * report an end from one of the node's own animators. Start subscribes and End unsubscribes, so
 * the two must be paired. The factory returns the Scarabs-specific state step for NodeScarabs and
 * the generic one otherwise.
 */
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeAnimateParameter : StepItem<INode>
	{
		private readonly string parameter;
		private readonly float value;

		public StepINodeAnimateParameter(INode node, string parameter, float value) : base(node)
		{
			this.parameter = parameter;
			this.value = value;
		}

		public override void Start()
		{
			foreach(var renderer in item.Get().nodeRenderer.Gets<NodeRenderer3DModel>())
			{
				if(renderer.Animator.HasParameter(parameter)) renderer.Animator.SetFloat(parameter, value);
			}
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{

		}

		public override string ToString()
		{
			return base.ToString() + " Parameter: " + parameter;
		}
	}

	public class StepINodeAnimateState : StepItem<INode>
	{
		private readonly Config.NodeConfig.TRIGGER trigger;
		private readonly bool instant;

		private bool isComplete = false;

		public StepINodeAnimateState(INode node, Config.NodeConfig.TRIGGER trigger, bool instant) : base(node)
		{
			this.trigger = trigger;
			this.instant = instant;
		}

		public override void Start()
		{
			// Only waiting steps listen; instant steps never subscribe, which is why End
			// unsubscribes under the same condition.
			if(!instant) ZenveVik.Utils.StateMachine.StateMachineEvent.OnEnd += OnEnd;

			var complete = false;
			foreach(var renderer in item.Get().nodeRenderer.Gets<NodeRenderer3DModel>())
			{
				renderer.ActivateAnimator();
				if(!renderer.Animator.HasParameter(trigger.ToString())) continue;
				renderer.Animator.SetTrigger(trigger.ToString());
				complete = true;
			}

			// complete records whether any renderer accepted the trigger; if none did, the step is
			// marked done instead of waiting for an end event.
			if(!complete) isComplete = true;
		}

		public override bool Update(float deltaTime)
		{
			return isComplete || instant;
		}

		public override void End()
		{
			if(!instant) ZenveVik.Utils.StateMachine.StateMachineEvent.OnEnd -= OnEnd;
		}

		private void OnEnd(Animator animator)
		{
			foreach(var renderer in item.Get().nodeRenderer.Gets<NodeRenderer3DModel>())
			{
				// OnEnd is raised for any animator, so only one belonging to this node completes
				// the step.
				if(animator != renderer.Animator) continue;

				isComplete = true;

				break;
			}
		}

		public override string ToString()
		{
			return base.ToString() + " trigger: " + trigger;
		}
	}

	public class StepINodeAnimateStateFactory : IStepFactory, ITimelineable
	{
		private object creator;
		private readonly INode node;
		private readonly Config.NodeConfig.TRIGGER trigger;
		private readonly bool instant;

		public StepINodeAnimateStateFactory(INode node, Config.NodeConfig.TRIGGER trigger, bool instant = false)
		{
			this.node = node;
			this.trigger = trigger;
			this.instant = instant;
		}

		IStep IStepFactory.GetStep()
		{
			var scarabs = node as NodeScarabs;
			if(scarabs != null)
				return new StepNodeScarabsAnimateState(scarabs, trigger, instant);
			else
				return new StepINodeAnimateState(node, trigger, instant);
		}

		void IStep.CreateBy(object creator)
		{
			try
			{
				// Stores the creator's string form; if ToString throws, the type name is stored
				// instead.
				this.creator = creator.ToString();
			}
			catch(System.Exception)
			{
				this.creator = creator.GetType().ToString();
			}
		}

		object IStep.GetCreator()
		{
			return this.creator;
		}

		/// <summary>
		/// The factory does no timed work itself: it reports complete, executes as finished and has
		/// nothing to destroy.
		/// </summary>
		bool IStep.IsCompleted()
		{
			return true;
		}

		bool IStep.Execute(float deltaTime)
		{
			return true;
		}

		void IStep.Destroy()
		{
			return;
		}
	}
}
