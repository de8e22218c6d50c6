/*
 * Generic base for entities that sit on a controllable node: it exposes that node and the size
 * from refData through IEntityControllable, and shows the awake level only for entities that are
 * not Mechanicus units.
 */
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using InspectorAttributes;
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;
namespace Mechanicus.Data.Entities
{
    public abstract class EntityControllable<T,U> : Entity<T,U>, IEntityControllable
    where T : EntityControllableDataBase
    where U : Component, INodeControllable
    {
        [HideIf("IsMechanicus", true)]
        [AwakeLevelForLD]
        public AWAKE_LEVEL awakeLevel;
        
        /// <summary>
        /// Inspector condition: true for any subclass that implements IEntityMechanicus, which
        /// hides awakeLevel for those units.
        /// </summary>
        bool IsMechanicus()
        {
            return this is IEntityMechanicus;
        }

        protected override void SetupEntity()
        {
        }


        INodeControllable IEntityControllable.GetNodeControllable()
        {
            return Node;
        }

        int IEntityControllable.GetSize()
        {
            return refData.size;
        }
    }
}
