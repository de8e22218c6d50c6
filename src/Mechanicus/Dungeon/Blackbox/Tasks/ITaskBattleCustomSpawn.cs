/*
 * A battle task that takes, through one setter, an enumerable of playable nodes named as the ones
 * to spawn.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskBattleCustomSpawn : ITask
    {
        void SetPlayableToSpawns(IEnumerable<INodePlayable> playableToSpawns);
    }
}
