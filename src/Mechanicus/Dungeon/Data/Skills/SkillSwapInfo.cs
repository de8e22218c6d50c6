/*
 * Limits a swap skill to controllable targets whose entity type is listed in allowedTypes. The
 * base target checks run first.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillSwapInfo : SkillInfoDefault
    {
        /// <summary>
        /// The list of entity types a target must match. CanTarget reads it directly, so it has to
        /// be assigned before any target is checked.
        /// </summary>
        public List<EntityDataBase.TYPE> allowedTypes;

        public SkillSwapInfo() : base()
        {
        }

        protected override ActionErrorConfig.ERROR CanTarget(INodeDestroyable nodeDestroyable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget(nodeDestroyable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            // The entity type is read through INodeControllable.GetEntity, so any other
            // destroyable is turned away first with NOT_A_CONTROLLABLE.
            INodeControllable nodeControllable = nodeDestroyable as INodeControllable;
            if (nodeControllable == null) {
                return ActionErrorConfig.ERROR.NOT_A_CONTROLLABLE;
            }
            bool containsType = allowedTypes.Contains(nodeControllable.GetEntity().GetEntityType());
            if(!containsType) {
                return ActionErrorConfig.ERROR.WRONG_ENTITY_TYPE;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
