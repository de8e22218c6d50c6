using System.Collections;
using System.Collections.Generic;
using ZenveVik.Stanley.Tasks;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Holders;
using Mechanicus.Data.IO;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Data.Skins;
using Mechanicus.Data.Skins.Celebrations;
using Mechanicus.Dungeon.Texts;
using Mechanicus.Dungeon.Artifacts;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Stanley.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Controllers;
using Mechanicus.Dungeon.Data.Missions;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Missions.Config;
using Mechanicus.Dungeon.Data.Config.Progress;
using Mechanicus.Dungeon.Data.Oaths;
using Mechanicus.Dungeon.Helpers.ReRolls;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	/// <summary>
	/// Disables the turret by queuing its disable step on the timeline. It does no other state
	/// changes itself.
	/// </summary>
	public class TaskINodeInteractiveNecronTurretDisable : TaskINodeInteractive<NodeNecronTurret>
	{
		public TaskINodeInteractiveNecronTurretDisable()
		{
		}

		public override IEnumerator Execute()
		{
            AppendStep(new StepNodeNecronTurretDisable(nodeInteractive));
            yield break;
		}
	}
}
