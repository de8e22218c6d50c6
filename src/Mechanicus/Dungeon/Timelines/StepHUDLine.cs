/*
 * Steps that draw and remove a line in the HUDLine widget of HUDManager.HUDWorld. The object id
 * links them: a StepHUDLineHide built with the same id removes the line that a StepHUDLineDraw
 * created. Both finish on their first Update, so the line stays until it is hidden.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepHUDLineDraw : Step
	{
		private readonly object id;
		private readonly List<Vector3> path;
		private readonly Color color;
		private readonly float width;
		private readonly Material material;
		private readonly INode node;
		private readonly Vector3 offset;
		private readonly List<Color32> colors = new List<Color32>();

		private Transform parent;

		public StepHUDLineDraw(object id, List<Vector3> path, Color color, float width = 4f, Vector3 offset = default, Material material = null, INode node = null)
		{
			this.id = id;
			this.path = path;
			this.color = color;
			this.width = width;
			this.material = material;
			this.node = node;
			this.offset = offset;
		}

		/// <summary>
		/// Returns the step for chaining. Null is allowed, and the value must be set before the
		/// step starts because it is only read in Start.
		/// </summary>
		public StepHUDLineDraw SetParent([CanBeNull] Transform value)
		{
			this.parent = value;
			return this;
		}

		public override void Start()
		{
			// An empty colors list selects the single-color overload; otherwise the color list is
			// passed instead.
			if(colors.Count == 0) HUDManager.HUDWorld.GetHud<HUDLine>().ShowLine(id, path, color, width, material, offset, parent);
			else HUDManager.HUDWorld.GetHud<HUDLine>().ShowLine(id, path, colors, width, material, offset, parent);

			// When a node is given, the line is also tracked against it under the same id.
			if(node != null) HUDManager.HUDWorld.GetHud<HUDLine>().TrackLine(id, node);
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{

		}
	}

	public class StepHUDLineHide : Step
	{
		private readonly object id;

		public StepHUDLineHide(object id)
		{
			this.id = id;
		}

		public override void Start()
		{
			HUDManager.HUDWorld.GetHud<HUDLine>().HideLine(id);
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{

		}
	}
}
