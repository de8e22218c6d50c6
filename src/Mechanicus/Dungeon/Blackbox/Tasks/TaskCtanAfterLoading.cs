/*
 * After a load, finds the Ctan node. If the node's data marks it as activated, the battlefield is
 * refreshed through TaskCtanUpdateBattlefield with true.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskCtanAfterLoading : Task, ITaskTriggerable
    {
        private NodeNecronCtan nodeCtan;
        
        public override IEnumerator Execute()
        {
            this.nodeCtan = SearchINodeDestroyableFactory.GetNodeCtan();
            if ( this.nodeCtan.data.isActivated )
            {
                yield return Execute( new TaskCtanUpdateBattlefield( true ) );
            } 
        }
    }
}
