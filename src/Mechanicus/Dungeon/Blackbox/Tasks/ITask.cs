/*
 * Core task contract: a task records its creator, can be reset, runs as a coroutine, and collects
 * chainable parameters keyed by BlackboxConfig.PARAMS.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITask
    {
        void CreateBy(object creator);

        void Reset();

        IEnumerator Execute();

        ITask AddParam(BlackboxConfig.PARAMS name, object param);

        System.Collections.Generic.Dictionary<BlackboxConfig.PARAMS, object> GetCustoParams();
    }
}
