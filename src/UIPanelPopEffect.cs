/*
 * Animates its UIPanel opening as a scale up from 0.9 with an optional 100-unit slide from one
 * side. Closing is a quick fade and shrink, then the GameObject is deactivated. Awake adds the
 * CanvasGroup used for the fade and records the container's rest position, so every slide ends at
 * that spot.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIPanelPopEffect : UIPanelEffect
{
    private enum DIRECTION
    {
        NONE,
        LEFT,
        RIGHT,
        UP,
        DOWN
    }
    [SerializeField]
    private DIRECTION direction;
    [SerializeField]
    private RectTransform container;
    [SerializeField]
    private float duration = 1;

    private Vector3 basePosition;

    void Awake()
    {
        CanvasGroup canvas = gameObject.AddComponent<CanvasGroup>();
        canvas.alpha = 1;
        // A zero or negative duration becomes 0.001 s, so the tweens still run and complete.
        if (duration <= 0)
        {
            duration = 0.001f;
        }
        basePosition = container.anchoredPosition;

        Panel.OnChangeState += OnChangeState;
    }

    private void OnChangeState(UIPanel.STATE state, bool instant)
    {
        if (state == UIPanel.STATE.OPEN)
        {
            Open(instant);
        }
        else
        {
            Close(instant);
        }
    }

    /// <summary>
    /// For example, UP places the container 100 units above basePosition, and Open slides it down
    /// into place. NONE gives no offset.
    /// </summary>
    private Vector3 Offset()
    {
        switch (direction)
        {
            case DIRECTION.UP:
                return new Vector2(0, 100);
            case DIRECTION.DOWN:
                return new Vector2(0, -100);
            case DIRECTION.LEFT:
                return new Vector2(-100, 0);
            case DIRECTION.RIGHT:
                return new Vector2(100, 0);
        }

        return Vector2.zero;
    }

    private void Open(bool instant)
    {
        container.DOKill();

        gameObject.SetActive(true);
        var canvas = gameObject.GetComponent<CanvasGroup>();
        canvas.DOKill();
        canvas.alpha = 1;
        container.gameObject.SetActive(true);
        container.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        container.DOScale(1, duration);
        // With no direction, Open returns before the instant branch, so even an instant open
        // scales up from 0.9 over duration.
        if (direction == DIRECTION.NONE)
        {
            return;
        }
        container.anchoredPosition = basePosition + Offset();
        container.DOAnchorPos(basePosition, duration).SetEase(Ease.OutSine);
        if (instant)
        {
            container.anchoredPosition = basePosition;
            container.localScale = Vector3.one;
            // DOKill(true) completes the tweens before removing them, so they jump to their end
            // values.
            container.DOKill(true);
        }
    }

    private void Close(bool instant)
    {
        container.DOScale(0.9f, 0.1f);
        var canvas = gameObject.GetComponent<CanvasGroup>();
        // The GameObject is deactivated when the 0.1 s fade completes. An instant close sets the
        // same end state directly and deactivates at once.
        canvas.DOFade(0, 0.1f).OnComplete(() =>
        {
            gameObject.SetActive(false);
        });
        if (instant)
        {
            container.localScale = Vector3.one * 0.9f;
            canvas.alpha = 0;
            gameObject.SetActive(false);
            container.DOKill(true);
        }
    }
}
