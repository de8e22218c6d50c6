/*
 * Describes a chosen target for a player node: the acting source, the target, the researcher that
 * found it, and an aim point near the target. The constructor picks one random offset from the
 * given relative points and keeps it. GetTargetPoint adds that offset to the target's current
 * Position, so the point moves with the target.
 */
using System.Collections.Generic;

using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using ZenveVik.PathFinding;
using JetBrains.Annotations;
using UnityEngine;
using Mechanicus.Data;
using System;

namespace Mechanicus.Dungeon.Helpers
{
	public abstract class TargetInfo<T, U> where T : class, INode, INodePlayer
												where U : class, INode, INodePlayer
	{
		protected TargetInfo(T source, GridNode searchNode, U target, List<Vector3> relativePoints)
		{
			Source = source;
			Target = target;
			// relativePoints must be non-empty. The int overload of Random.Range excludes its
			// maximum, so with 3 points the index is 0, 1 or 2.
			targetRelativePoint = relativePoints[UnityEngine.Random.Range(0, relativePoints.Count)];
		}

		/// <summary>
		/// Source is marked as possibly null, and the constructor stores whatever it is given.
		/// </summary>
		[CanBeNull]
		public T Source { get; private set; }
		protected U Target;
		
		public void SetResearcher(ITargetResearcher targetResearcher)
		{
			this.targetResearcher = targetResearcher;
		}

		public ITargetResearcher GetResearcher()
		{
			return targetResearcher;
		}

		public U GetTarget()
		{
			return Target;
		}

		public Vector3 GetTargetPoint()
		{
			return Target.Position + targetRelativePoint;
		}

		public override string ToString()
		{
			String result = ""+base.ToString()+" researcher: "+targetResearcher;
			// The skill is added to the text only when the researcher is a
			// SkillBehaviourTargetInfo.
			if(targetResearcher is SkillBehaviourTargetInfo) {
				result+=" skill: "+((SkillBehaviourTargetInfo) targetResearcher).GetSkill();
			}
			return result;
		}

		protected ITargetResearcher targetResearcher;
		protected Vector3 targetRelativePoint;
	}
}
