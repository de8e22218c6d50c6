/*
 * Registers the dungeon's input contexts with the InputConfig base class. SetupContexts adds
 * twelve context instances, one of each type. SetupContextAll adds an InputContextAll instance on
 * its own and reports its type.
 */
using System;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;
using ZenveVik.Inputs;

namespace Mechanicus.Dungeon.Input
{
	public sealed class InputConfigMechanicus : InputConfig
	{
		protected override void SetupContexts()
		{
			AddContext(new InputContextNone());
			AddContext(new InputContextControlCamera());
			AddContext(new InputContextUINecronAwakening());
			AddContext(new InputContextStoryMessage());
			AddContext(new InputContextExploIdle());
			AddContext(new InputContextExploEvent());
			AddContext(new InputContextExploLeaveDungeon());
			AddContext(new InputContextControlUnit());
			AddContext(new InputContextControlSkill());
			AddContext(new InputContextNoosphere());
			AddContext(new InputContextUICanticle());
			AddContext(new InputContextDeployMechanicusEntities());
		}
		
		/// <summary>
		/// Returns typeof(InputContextAll) to name the context it has just added, so the reported
		/// type and the registered instance must stay the same class; changing one means changing
		/// the other.
		/// </summary>
		protected override Type SetupContextAll()
		{
			AddContext(new InputContextAll());
			return typeof(InputContextAll);
		}
	}
}
