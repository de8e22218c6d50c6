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
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	/// <summary>
	/// Sets up the static fireball by running the generic enable or disable task, according to
	/// whether it is currently active.
	/// </summary>
	public class TaskINodeInteractiveNecronCtanFireballStaticInitialize : TaskINodeInteractive<NodeNecronCtanFireballStatic>
	{
		public TaskINodeInteractiveNecronCtanFireballStaticInitialize()
		{
		}

        public override IEnumerator Execute()
        {
            if (SearchINodeInteractiveConstraints.IsActive(nodeInteractive))
            {
                yield return Execute(new TaskINodeInteractiveEnable(nodeInteractive));
            }
            else
            {
                yield return Execute(new TaskINodeInteractiveDisable(nodeInteractive));
            }

            yield break;
        }
    }
}
