/*
 * Picks the first game object from a shared list of active node characters and stores it as the
 * selected character. It fails when the list is null or empty, or when its first entry is null.
 * The order the list was filled in therefore decides which character is picked.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Character")]
    public class SelectNodeCharacter : Conditional
    {
        public SharedGameObjectList sharedActiveNodeCharacters = new SharedGameObjectList();
        public SharedGameObject sharedNodeCharacterSelected;

        public override TaskStatus OnUpdate()
        {
            if (sharedActiveNodeCharacters.Value == null || sharedActiveNodeCharacters.Value.Count == 0)
            {
                return TaskStatus.Failure;
            }

            // Written before the null check, so a null first entry is still stored as the
            // selection when the task fails.
            sharedNodeCharacterSelected.SetValue(sharedActiveNodeCharacters.Value[0]);

            if (sharedNodeCharacterSelected.Value == null)
            {
                return TaskStatus.Failure;
            }

            return TaskStatus.Success;
        }
    }
}
