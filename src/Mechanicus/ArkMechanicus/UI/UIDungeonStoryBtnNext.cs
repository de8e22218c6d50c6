/*
 * Click target that advances the dungeon story by dispatching the global OnValidateStoryMessage
 * input event instead of calling a story manager directly.
 */
using Mechanicus.Dungeon.Input;
using UnityEngine.EventSystems;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIDungeonStoryBtnNext : UnityEngine.MonoBehaviour, IPointerClickHandler
    {
        void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
        {
            InputEvents.OnValidateStoryMessage.Dispatch();
        }
    }  
}
