using System.Collections.Generic;
using ZenveVik.Utils.StateMachine;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Utils.StateMachine
{
	//stays in sync with Node data
	public class StateMachineNecronPraetorianJetpack : StateMachineBehaviour
	{
		/// <summary>
		/// Static, by animator: the last instance to enter on an animator owns its effect, so only it
		/// hides that animator's point on exit.
		/// </summary>
		static Dictionary<Animator, StateMachineNecronPraetorianJetpack> currentHandlers = new Dictionary<Animator, StateMachineNecronPraetorianJetpack>();
		Node		node;
		GameObject	point;

		//random setup
		public bool isRandom;
		[ShowIf("isRandom")]
		public List<int> values = new List<int>();

    	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    	{
    		currentHandlers[animator] = this;
			
    		node = animator.GetComponentInParent<Node>();
    		point = node.nodeRenderer.GetPoint("POINT_VFX_PRAETORIAN_JETPACK").gameObject;
    		
    		if (isRandom)
    		{
    			// A new handler is added on every entry and never removed, so handlers from
    			// earlier entries keep firing.
    			animator.GetBehaviour<StateMachineRandom>().OnPicked += (int picked) =>
    			{
    				if (values.Contains(picked))
    					SetActive();
    				else
    					SetInactive();
    			};
    		}
    		else
			    SetActive();
    	}

    	//////////// Show Hide Matrix:

    	void SetActive()
    	{ point.SetActive(true); }

    	void SetInactive()
    	{ point.SetActive(false); }

    	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    	{
    		// Skips hiding when another instance has entered on this animator since, leaving that
    		// instance's effect visible; the owner drops its entry as it hides the point.
    		if (currentHandlers.TryGetValue(animator, out var handler) && handler == this)
    		{
    			currentHandlers.Remove(animator);
				SetInactive();
    		}
		}
	}
}
