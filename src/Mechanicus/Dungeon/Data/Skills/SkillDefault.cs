/*
 * Abstract subclass of Skill that adds no members; its protected constructor only calls the Skill
 * constructor.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.Events;

namespace Mechanicus.Dungeon.Data.Skills
{
	public abstract class SkillDefault : Skill
	{
		protected SkillDefault() : base() { }
	}
}
