/*
 * Draws a line from a start point along a direction vector and adds a four-pronged arrowhead,
 * either as a gizmo or as a debug line. Both public entry points draw the shaft first. They then
 * pass the same geometry to DrawArrowEnd, with a flag that picks the Gizmos or the Debug API. The
 * overloads without a color use the current Gizmos.color or white.
 */
using UnityEngine;

public static class DrawArrow
{
    public static void ForGizmo(Vector3 pos, Vector3 direction, float arrowHeadLength = 0.25f, float arrowHeadAngle = 20.0f, float arrowPosition = 0.5f)
    {
        ForGizmo(pos, direction, Gizmos.color, arrowHeadLength, arrowHeadAngle, arrowPosition);
    }

    public static void ForGizmo(Vector3 pos, Vector3 direction, Color color, float arrowHeadLength = 0.25f, float arrowHeadAngle = 20.0f, float arrowPosition = 0.5f)
    {
        // Gizmos.color is global state, so setting it here leaves it changed for any later gizmo
        // calls.
        Gizmos.color = color;
        Gizmos.DrawRay(pos, direction);

        DrawArrowEnd(true, pos, direction, color, arrowHeadLength, arrowHeadAngle, arrowPosition);
    }

    public static void ForDebug(Vector3 pos, Vector3 direction, float arrowHeadLength = 0.25f, float arrowHeadAngle = 20.0f, float arrowPosition = 0.5f)
    {
        ForDebug(pos, direction, Color.white, arrowHeadLength, arrowHeadAngle, arrowPosition);
    }

    public static void ForDebug(Vector3 pos, Vector3 direction, Color color, float arrowHeadLength = 0.25f, float arrowHeadAngle = 20.0f, float arrowPosition = 0.5f)
    {
        Debug.DrawRay(pos, direction, color);

        DrawArrowEnd(false, pos, direction, color, arrowHeadLength, arrowHeadAngle, arrowPosition);
    }

    private static void DrawArrowEnd(bool gizmos, Vector3 pos, Vector3 direction, Color color, float arrowHeadLength = 0.25f, float arrowHeadAngle = 20.0f, float arrowPosition = 0.5f)
    {
        // LookRotation turns local +Z to face along direction, so Vector3.back points back toward
        // the tail, and the Euler turn tilts it by arrowHeadAngle. The right and left rays tilt
        // about local X, the up and down rays about local Y, and each ray is arrowHeadLength long.
        Vector3 right = Quaternion.LookRotation(direction) * Quaternion.Euler(arrowHeadAngle, 0, 0) * Vector3.back * arrowHeadLength;
        Vector3 left = Quaternion.LookRotation(direction) * Quaternion.Euler(-arrowHeadAngle, 0, 0) * Vector3.back * arrowHeadLength;
        Vector3 up = Quaternion.LookRotation(direction) * Quaternion.Euler(0, arrowHeadAngle, 0) * Vector3.back * arrowHeadLength;
        Vector3 down = Quaternion.LookRotation(direction) * Quaternion.Euler(0, -arrowHeadAngle, 0) * Vector3.back * arrowHeadLength;

        // arrowPosition is a fraction of direction. With pos (0,0,0), direction (0,0,2) and the
        // default 0.5, the head sits at (0,0,1); a value of 1 puts it at the tip.
        Vector3 finalPos = pos + direction * arrowPosition;

        if (gizmos)
        {
            Gizmos.color = color;
            Gizmos.DrawRay(finalPos, right);
            Gizmos.DrawRay(finalPos, left);
            Gizmos.DrawRay(finalPos, up);
            Gizmos.DrawRay(finalPos, down);
        }
        else
        {
            Debug.DrawRay(finalPos, right, color);
            Debug.DrawRay(finalPos, left, color);
            Debug.DrawRay(finalPos, up, color);
            Debug.DrawRay(finalPos, down, color);
        }
    }
}
