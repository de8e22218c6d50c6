/*
 * Compares two armor attributes of the unit in targetAction and succeeds when the chosen operator
 * holds. GetAttributeValue reads both values from the same target, fresh on each update.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target" )]
    public class UnitTargetCompareAttribute : ConditionalINodeSkillable
    {
        // Public
        public enum ATTRIBUTE_TYPE
        {
            ARMOR_RANGE,
            ARMOR_MELEE
        }

        public enum OPERATOR
        {
            INFERIOR,
            SUPERIOR,
            EQUAL
        }

        public ATTRIBUTE_TYPE attributeA;
        public OPERATOR       operation;
        public ATTRIBUTE_TYPE attributeB;
        
        public SharedTargetAction targetAction;

        // Private
        private float GetAttributeValue( ATTRIBUTE_TYPE type )
        {
            // Expects targetAction to already hold an action with target info, such as one set by
            // a Find task.
            INodeDestroyable _target = targetAction.Value.TargetDestroyableInfo.GetTarget();
            AttributeModifierContainer _attributes = _target.GetAttributes();
            switch( type )
            {
                case ATTRIBUTE_TYPE.ARMOR_RANGE:
                    return _attributes.GetValue<AttributeArmorEnergeticMax>();
                case ATTRIBUTE_TYPE.ARMOR_MELEE:
                    return _attributes.GetValue<AttributeArmorPhysicalMax>();
            }

            // Any enum value without a case yields 0.
            return 0f;
        }

        // Public
        public override TaskStatus OnUpdate()
        {
            float _valueA = GetAttributeValue( attributeA );
            float _valueB = GetAttributeValue( attributeB );
            
            switch( operation )
            {
                case OPERATOR.INFERIOR :
                    return ( _valueA < _valueB ) ? TaskStatus.Success : TaskStatus.Failure;
                case OPERATOR.SUPERIOR :
                    return ( _valueA > _valueB ) ? TaskStatus.Success : TaskStatus.Failure;
                case OPERATOR.EQUAL :
                    // Uses exact float equality, so 4 and 4.0001 are unequal. With ARMOR_RANGE 4
                    // as A and ARMOR_MELEE 6 as B, INFERIOR succeeds and SUPERIOR fails.
                    return ( _valueA == _valueB ) ? TaskStatus.Success : TaskStatus.Failure;
            }
            
            // Only reached for an operator value outside the enum's cases.
            return TaskStatus.Failure;
        }
    }
}
