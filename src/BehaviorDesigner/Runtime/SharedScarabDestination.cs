/*
 * Lets a ScarabDestination, or a list of them, be held as a Behavior Designer shared variable.
 * Each class has an implicit conversion that wraps a raw value in a new shared variable instance,
 * so a plain value can be assigned where the shared type is expected.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Mechanicus;

namespace BehaviorDesigner.Runtime
{
    [System.Serializable]
    public class SharedScarabDestination : SharedVariable<ScarabDestination>
    {
        public SharedScarabDestination() { }

        public static implicit operator SharedScarabDestination(ScarabDestination value)
        {
            SharedScarabDestination sharedVariable = new SharedScarabDestination();
            sharedVariable.Value = value;
            return sharedVariable;
        }
    }
    
    [System.Serializable]
    public class SharedListScarabDestination : SharedVariable<List<ScarabDestination>>
    {
        public SharedListScarabDestination() { }

        /// <summary>
        /// Each conversion builds a fresh wrapper, so two conversions of the same list give two
        /// separate shared variables around that one list.
        /// </summary>
        public static implicit operator SharedListScarabDestination(List<ScarabDestination> value)
        {
            SharedListScarabDestination sharedVariable = new SharedListScarabDestination();
            sharedVariable.Value = value;
            return sharedVariable;
        }
    }
}
