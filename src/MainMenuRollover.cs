/*
 * Moves a highlight to the hovered menu entry. Every rollover event plays the FMOD event on this
 * object. When a pointer enters a different object, the running tween is killed and the highlight
 * slides to that object's y position over 0.3 s.
 */
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.EventSystems;

public class MainMenuRollover : MonoBehaviour
{
    [SerializeField, DrawWithUnity, EventRef]
    private string rolloverEvent;

    private GameObject current;

    public void OnRollover(BaseEventData eventData)
    {
        gameObject.SafePlayOneShotAttached(rolloverEvent);

        // Events that are not pointer events only play the sound, and entering the same object
        // again does not restart the move.
        if (eventData is PointerEventData && this.current != ((PointerEventData) eventData).pointerEnter)
        {
            current = ((PointerEventData) eventData).pointerEnter;
            this.transform.DOKill();
            this.transform.DOMoveY(((PointerEventData) eventData).pointerEnter.transform.position.y, 0.3f);
        }
    }
}
