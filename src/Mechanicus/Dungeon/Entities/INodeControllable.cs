/*
 * A controllable node that combines the skill, movement, equipment, noosphere and save contracts.
 * It tracks turn state through flags for ended turn, AI activation and being active, and counts
 * actions through DoAction, ResetAction and GetNbAction. It stores main and weak noosphere ranges
 * as sets of grid nodes, set together in a single call, and exposes avatar visuals, turn entities
 * and an entity-data Guid.
 */
using System;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Helpers;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeControllable : INodeSkillable, INodeMovable, IEquipable, INodeNoospherable, INodeSaveable
    {
        IEntity GetEntity();
        
        void SetEndedTurn(bool value);

        void SetAiActivated(bool value);

        void SetActive(bool value);

        bool IsActive();

        bool AiActivated();

        bool HasEndedTurn();

        void DoAction();

        void ResetAction();

        int GetNbAction();

        HashSet<GridNode> GetMainNoosphereRange();

        HashSet<GridNode> GetWeakNoosphereRange();

        void SetNoosphereRange(HashSet<GridNode> mainNodes, HashSet<GridNode> weakNodes);

        Mechanicus.Dungeon.Data.Level.AWAKE_LEVEL GetAwakeLevel();

        Sprite GetAvatarNormal();

        Sprite GetAvatarDisable();

        Material GetAvatarMaterial();

        IEnumerable<TurnEntityControllable> GetTurnEntityControllables();

        Guid GetEntityDataGuid();
    }
}
