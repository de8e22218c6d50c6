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
		/// Static: the last instance to enter owns the effect, so only it hides the point on exit.
		/// </summary>
		static StateMachineNecronPraetorianJetpack currentHandler;
		Node		node;
		GameObject	point;

		//random setup
		public bool isRandom;
		[ShowIf("isRandom")]
		public List<int> values = new List<int>();

    	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    	{
    		currentHandler = this;
			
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
    		// Skips hiding when another instance has entered since, leaving that instance's effect
    		// visible.
    		if (currentHandler == this)
				SetInactive();
		}
	}
}
