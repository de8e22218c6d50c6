/*
 * Animates an integer counter toward a target. Initialize sets the target and a rate, and Update
 * then steps the shown value by one until it matches, optionally turning it red.
 */
using Mechanicus.ArkMechanicus.Config;
using TMPro;
using UnityEngine;


namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechEndMissionStat : MonoBehaviour
	{
		private void Awake()
		{
			this.color = this.txtCost.color;
		}

		private void Update()
		{
			if (this.tween)
			{
				if (this.currentCost != this.cost)
				{
					var delta = Time.deltaTime;

					// Whole steps owed for a long frame are applied at once, and the timer below
					// adds one more step every 1/speed seconds.
					while (delta > 1f / speed)
					{
						delta -= 1f / speed;
						UpdateNumber();
					}

					currentDelay -= Time.deltaTime;
					if (currentDelay <= 0)
					{
						currentDelay = 1f / speed;
						UpdateNumber();
					}
				}
				else
				{
					tween = false;
				}

				this.txtCost.text = $"{string.Empty}{this.currentCost}";
				Evaluate();
			}
		}

		private void UpdateNumber()
		{
			if (this.currentCost < this.cost)
			{
				this.currentCost++;
			}
			else
			{
				this.currentCost--;
			}
		}

		[SerializeField]
		private TextMeshProUGUI txtCost;
		private int cost = 0;
		private bool evaluate;
		private Color color;
		private bool tween = false;
		public void Initialize(int cost, bool evaluate = false, bool tween = true)
		{
			this.cost = cost;
			this.evaluate = evaluate;
			this.tween = tween;
			// The rate is at least 50 steps per second, or the whole gap per second when the gap
			// is larger; counting from 0 to 200 gives a rate of 200, so the count takes about a
			// second.
			this.speed = Mathf.Max(50f, Mathf.Abs(cost - currentCost));
			this.currentDelay = 1f / speed;
			// Without tweening only the text jumps, and currentCost stays where it was, so a later
			// tween starts from there.
			if (!tween)
			{
				this.txtCost.text = $"{string.Empty}{this.cost}";
			}
			Evaluate();
		}

		private float speed = 30f;

		private float currentDelay;
		private int currentCost;

		private void Evaluate()
		{
			if (this.evaluate)
				this.txtCost.color = this.cost <= ArkMechanicusConfig.ResourceDataOwned && this.cost >= 0 ? this.color : Color.red;
		}
	}
}
