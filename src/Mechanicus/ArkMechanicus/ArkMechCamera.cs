/*
 * Drifts the object's local position toward the mouse cursor each frame, giving a slight sway that
 * stays inside a box of ±maxX by ±maxY. LateUpdate turns the cursor's offset from screen center
 * into a per-axis direction in [-1, 1] and into a length ratio against the half-diagonal. It then
 * scales the step down as the cursor nears a corner and as the current position already points
 * toward the cursor.
 */
#region USING

using DG.Tweening;
using UnityEngine;
using Mechanicus.UI.Window;

#endregion

namespace Mechanicus.ArkMechanicus
{
public class ArkMechCamera : MonoBehaviour
{
	#region VARIABLES

	public float oppositionAccelerationReducer = 16f;

	public float maxX = 0.5f;
	public float maxY = 0.5f;

	private Rect boundsRect;

	#endregion

	#region METHODS
	
	private void Start()
	{
	}

	private void LateUpdate()
	{
	    Vector2 cursorDirection = GetCursorDirection();
        Vector3 currentDirection = transform.localPosition.normalized;
        // Close to 1 near the center and 0 at a screen corner; with the cursor at the middle right
        // of a 1920x1080 screen the ratio is 960/1101 ≈ 0.87, so this gives 0.13.
        float lengthRatio = 1 - Mathf.Clamp01(GetCursorLengthRatio());
        float angle = Mathf.Clamp01(Mathf.Sqrt(Vector2.Distance(currentDirection, cursorDirection)));
        var d = angle * lengthRatio / 5f;
	    // Continuing that example from the origin, the normalized zero vector is 1 away from (1,
	    // 0), so angle is 1 and d ≈ 0.026, moving x about 0.026 units per second.
	    transform.localPosition = transform.localPosition + new Vector3(cursorDirection.x, cursorDirection.y, 0f) * Time.deltaTime * d;

	    float x = Mathf.Clamp(transform.localPosition.x, -maxX, maxX);
	    float y = Mathf.Clamp(transform.localPosition.y, -maxY, maxY);
	    // z is forced back to 0 after clamping.
	    transform.localPosition = new Vector3(x, y, 0f);
    }

	private Vector2 GetScreenOffset()
	{
	    return new Vector2(Screen.width, Screen.height) / 2f;
	}

	private Vector2 GetCursorPosFromCenter()
	{
	    Vector2 screenOffset = GetScreenOffset();
	    Vector2 cursorPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
	    cursorPosition = cursorPosition - screenOffset;
        // Clamping keeps a cursor outside the window from pushing the direction beyond ±1.
        cursorPosition = new Vector2(Mathf.Clamp(cursorPosition.x, -screenOffset.x, screenOffset.x), Mathf.Clamp(cursorPosition.y, -screenOffset.y, screenOffset.y));

	    return cursorPosition;
	}

	private Vector2 GetCursorDirection()
	{
	    Vector2 screenOffset = GetScreenOffset();
	    Vector2 distanceFromCenter = GetCursorPosFromCenter();
	    return new Vector2((distanceFromCenter.x / screenOffset.x), (distanceFromCenter.y / screenOffset.y));
    }

    private float GetCursorLengthRatio()
	{
	    Vector2 distanceFromCenter = GetCursorPosFromCenter();
	    float lengthRatio = (distanceFromCenter.magnitude/Mathf.Sqrt(Mathf.Pow(Screen.height/2f, 2) + Mathf.Pow(Screen.width/2f, 2)));
	    return lengthRatio;
	}
	#endregion
}
}
