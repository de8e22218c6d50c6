/*
 * Predicates over skill-bearing nodes that decide movement, attacks and actions, plus an
 * aggro-target lookup. Movement checks need a move skill and fail under BuffDisable or
 * BuffImmobilize. CanAttack fails under BuffDisarm. CanDoAction needs the node's own CanDoAction
 * and fails under BuffDisable or BuffDisarm. Nodes that are not INodeBuffable skip every buff
 * check. GetAggroTarget first honours a BuffAggroTarget on the node, then falls back to the first
 * enemy whose BuffAggro area covers one of the node's grid nodes.
 */
using System.Linq;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchINodeSkillableConstraints
	{
		public static bool CanDoMoveAction(this INodeSkillable nodeSkillable, bool freeMove = false)
		{
			var skill = nodeSkillable.GetSkills().GetSkillMove();
			if (skill == null) return false;

			// freeMove skips the skill's CanExecute test only. The buff checks below still apply,
			// so a free move is still blocked by BuffDisable or BuffImmobilize.
			if (!freeMove)
			{
				// Any error other than ERROR.NONE means the skill reports a reason it cannot run.
				if (skill.GetInfo().CanExecute() != Config.ActionErrorConfig.ERROR.NONE)
				{
					return false;
				}
			}

			var buffable = nodeSkillable as INodeBuffable;
			if(buffable != null)
			{
				if (buffable.GetBuffs().Get<BuffDisable>() != null) return false;
			}
			if (buffable != null)
			{
				if (buffable.GetBuffs().Get<BuffImmobilize>() != null) return false;
			}

			return true;
		}

		public static bool CanMove(INodeSkillable nodeSkillable)
		{
			var skill = nodeSkillable.GetSkills().GetSkillMove();
			if (skill == null) return false;

			// Unlike CanDoMoveAction, this also requires the node to be INodeMovable and never
			// asks the skill's CanExecute.
			if (!(nodeSkillable is INodeMovable)) return false;

			var buffable = nodeSkillable as INodeBuffable;
			if (buffable != null)
			{
				if (buffable.GetBuffs().Get<BuffDisable>() != null) return false;
			}
			if (buffable != null)
			{
				if (buffable.GetBuffs().Get<BuffImmobilize>() != null) return false;
			}
			return true;
		}

		public static bool CanAttack(INodeSkillable nodeSkillable)
		{
			var buffable = nodeSkillable as INodeBuffable;
			if (buffable != null)
			{
				if (buffable.GetBuffs().Get<BuffDisarm>() != null) return false;
			}
			return true;
		}

		public static bool CanDoAction(INodeSkillable nodeSkillable)
		{
			// The node's own CanDoAction must pass first. A node that passes it still fails if it
			// carries BuffDisable or BuffDisarm.
			if (!nodeSkillable.CanDoAction()) return false;

			var buffable = nodeSkillable as INodeBuffable;
			if (buffable != null)
			{
				if (buffable.GetBuffs().Get<BuffDisable>() != null) return false;
			}
			if (buffable != null)
			{
				if (buffable.GetBuffs().Get<BuffDisarm>() != null) return false;
			}
			return true;
		}

		[CanBeNull]
		public static INodeDestroyable GetAggroTarget(INodeSkillable nodeSkillable)
		{
			// Candidates come from SearchINodeDestroyableFactory.GetAllEnemyActiveAlive for the
			// node's player. Both a forced target and any aggro source must be in this list.
			var ennemyPlayerable = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(nodeSkillable.GetPlayer());
			{
				var buffable = nodeSkillable as INodeBuffable;
				if (buffable != null)
				{
					var buff = buffable.GetBuffs().Get<BuffAggroTarget>();
					// A BuffAggroTarget wins only while its Target is still among the candidates.
					// Otherwise the search falls through to the aggro areas.
					if (buff != null && ennemyPlayerable.Contains(buff.Target))
					{
						return buff.Target;
					}
				}
			}
			foreach (var target in ennemyPlayerable)
			{
				var buffable = target as INodeBuffable;
				if (buffable == null) continue;

				var buff = buffable.GetBuffs().Get<BuffAggro>();
				if (buff == null) continue;

				var isAgro = false;

				// For each grid node it calls InArea with the target's centre position,
				// Vector3.zero and that grid node's position. A hit on any single grid node is
				// enough, and null grid nodes are skipped.
				foreach (var node in nodeSkillable.GetGridNodes())
				{
					if (node == null) continue;
					if (!buff.GetArea().InArea(target.GetCenterPosition(), UnityEngine.Vector3.zero, node.Position))
					{
						continue;
					}
					isAgro = true;
					break;
				}

				if(!isAgro) continue;

				// Returns the first match in the candidates' enumeration order, not the nearest
				// one.
				return target;
			}
			// Null when there is no valid forced target and no enemy's aggro area reaches the
			// node.
			return null;
		}
	}
}
