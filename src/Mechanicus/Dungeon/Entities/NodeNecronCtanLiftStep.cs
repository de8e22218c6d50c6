using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	/// <summary>
	/// One step that rises at the lift's SPEED and wraps from its end height back into its start
	/// range.
	/// </summary>
	public sealed class NodeNecronCtanLiftStep : MonoBehaviour
	{
		[UnityEngine.SerializeField]
		Vector3 startLocalPosition;
		[UnityEngine.SerializeField]

		Vector3 endLocalPosition;
		[Sirenix.OdinInspector.ShowInInspector]
		bool isActive;
		[Sirenix.OdinInspector.ShowInInspector]
		bool needDeactive;

		public void Activate()
		{
			this.isActive = true;
		}

		public void Deactivate()
		{
			this.needDeactive = true;
		}

		void Update()
		{
			// Update moves the step only while it is active.
			if (this.isActive == false)
				return;

			//This object will moove to endpostion to startposition indefinitely
			//!\\ doesn't moove with transform.localpositiony = transform.localpositiony + dt * speed
			//     sometimes the localposition become better than its moving variable...
			this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + Time.deltaTime * NodeNecronCtanLift.SPEED, this.transform.localPosition.z);
			if (this.transform.localPosition.y >= this.endLocalPosition.y)
			{
				float yTarget = this.transform.localPosition.y;
				do
				{
					// The step is wrapped back by the span between end and start. With start 0 and
					// end 10, y = 23 becomes 13 and then 3. The end must be above the start or
					// this loop never exits.
					yTarget = yTarget - (this.endLocalPosition.y - this.startLocalPosition.y);
				}
				while (!(yTarget >= this.startLocalPosition.y && yTarget < this.endLocalPosition.y));	//this mean that if yTarget is out of range, subtract again


				this.transform.localPosition = new Vector3(this.transform.localPosition.x, yTarget, this.transform.localPosition.z);

				//used to remove the steps
				if (this.needDeactive)
				{
					this.needDeactive = false;
					this.isActive = false;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, -100, this.transform.localPosition.z);
				}
			}
		}
	}
}
