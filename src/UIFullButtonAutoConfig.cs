/*
 * On Start, which also runs in edit mode, applies the assigned config to the sibling UIFullButton
 * so the configured sprites show in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UIFullButton))]
public class UIFullButtonAutoConfig : MonoBehaviour
{
    public UIFullButtonConfig config;

    private UIFullButton button;

    private void Start()
    {
        button = GetComponent<UIFullButton>();

        if (config)
        {
            button.Setup(config);
        }
    }
}
