using UnityEngine;
using UnityEngine.UI;

public class UIParallax : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        var mousePos = Input.mousePosition;
        var newRot = new Vector2(Mathf.Clamp(mousePos.x, 0, Screen.width),
            Mathf.Clamp(Input.mousePosition.y, 0, Screen.height));
        // Centres the clamped mouse, so the offset is zero mid-screen. On a 1920-wide screen the
        // right edge gives x -0.96.
        newRot -= new Vector2(Screen.width / 2f, Screen.height / 2f);

        transform.localPosition = newRot * -0.001f;
    }
}
