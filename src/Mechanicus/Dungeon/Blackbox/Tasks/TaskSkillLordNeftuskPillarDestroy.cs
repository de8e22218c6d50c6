/*
 * Runs when a Neftusk pillar is destroyed. It finds Neftusk through the destroyable search factory
 * and applies a game effect that records this pillar on him. If Neftusk is not found, the task
 * ends without applying anything. Both explicit ITaskINodeDestroyable setters ignore their
 * arguments.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// When the pillar is destroyed, Neftusk gains effect 'pillar'
    /// </summary>
    public class TaskSkillLordNeftuskPillarDestroy : TaskItem<NodeNeftuskPillar>, ITaskINodeDestroyable
    {
        public TaskSkillLordNeftuskPillarDestroy(NodeNeftuskPillar node) : base(node) {}

        public override IEnumerator Execute()
        {
            var neftusk = SearchINodeDestroyableFactory.GetNodeLordNeftusk();
            if (neftusk == null)
            {
                yield break;
            }

            // Neftusk and the destroyed pillar node are both handed to the effect that records the
            // pillar.
            Apply(new GameEffects.GameEffectNodeNecronLordNeftuskAddDestroyedPillar(neftusk, item));
        }

        void ITaskINodeDestroyable.SetINodeDestroyable(INodeDestroyable nodeDestroyable)
        {
            
        }

        void ITaskINodeDestroyable.SetSource(INodePlayer source)
        {
            
        }
    }
}
